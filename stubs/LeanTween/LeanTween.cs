// Stand-in for the LeanTween tweening library: a tween reaches its end at once.
using UnityEngine;

public class LTDescr
{
}

public class LeanTween
{
    /// <summary>
    /// Moves along a spline of local points; the first and last points only shape the curve, so
    /// the object ends at the point before the last. Here it is put there at once.
    /// </summary>
    public static LTDescr moveSplineLocal(GameObject gameObject, Vector3[] to, float time)
    {
        gameObject.transform.localPosition = to[to.Length - 2];
        return new LTDescr();
    }
}
