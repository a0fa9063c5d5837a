// Stand-in for the KGF map system asset: a map icon whose data says whether the map shows an arrow
// to it (on until a script turns it off). Nothing is drawn.
using UnityEngine;

public class KGFMapIcon : MonoBehaviour
{
    public class KGFDataMapIcon
    {
        public bool itsUseArrow = true;
    }

    public KGFDataMapIcon itsDataMapIcon = new KGFDataMapIcon();
}

// Namespaces that the scripts name and that have nothing the scripts use.
namespace KGFUtils { }
namespace KGFUtils.Settings { }
