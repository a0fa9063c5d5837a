// Stand-in for the CN Controls on-screen stick: the axes come from the arrow keys that the host
// holds (UnityEngine.Input), -1, 0 or 1, as the stick would give them.
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        public static float GetAxis(string axisName)
        {
            if (axisName == "Horizontal")
                return Axis(KeyCode.RightArrow, KeyCode.LeftArrow);
            if (axisName == "Vertical")
                return Axis(KeyCode.UpArrow, KeyCode.DownArrow);
            return 0f;
        }

        static float Axis(KeyCode positive, KeyCode negative) =>
            (Input.GetKey(positive) ? 1f : 0f) - (Input.GetKey(negative) ? 1f : 0f);
    }
}
