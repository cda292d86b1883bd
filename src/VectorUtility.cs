using UnityEngine;

/// <summary>
/// NaNVector marks a position that is not set; IsNaN tells it apart.
/// </summary>
public static class VectorUtility
{
    public static readonly Vector3 NaNVector = new Vector3(float.NaN, float.NaN, float.NaN);

    public static bool IsNaN(Vector3 v)
    {
        return float.IsNaN(v.x) || float.IsNaN(v.y) || float.IsNaN(v.z);
    }
}
