// Stands in for the map-icon asset, which the renderer draws: it only holds whether the icon shows an arrow.
using UnityEngine;

public class KGFMapIcon : MonoBehaviour
{
    public KGFDataMapIcon itsDataMapIcon = new KGFDataMapIcon();

    public class KGFDataMapIcon
    {
        public bool itsUseArrow = true;
    }
}
