// Stand-in for the CN Controls on-screen stick: the axes give the stick's tilt that the host sets,
// any value from -1 to 1 on each axis, as the stick would give it.
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        // The stick's tilt: x is "Horizontal", y is "Vertical".
        public static Vector2 tilt;

        public static float GetAxis(string axisName)
        {
            if (axisName == "Horizontal")
                return tilt.x;
            if (axisName == "Vertical")
                return tilt.y;
            return 0f;
        }
    }
}
