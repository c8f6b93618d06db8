/*
 * Water quality levels whose integer values rise with quality, Low 0 to High 2.
 */
using UnityEngine;


namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High = 2,
        Medium = 1,
        Low = 0
    }
}
