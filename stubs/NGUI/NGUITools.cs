// Stand-in for NGUI's NGUITools: only what src/ calls.
public static class NGUITools
{
    /// <summary>Random integer from min to max, both included (as NGUI).</summary>
    public static int RandomRange(int min, int max)
    {
        if (min == max) return min;
        return UnityEngine.Random.Range(min, max + 1);
    }
}
