// Stand-in for NGUI's UIPanel: holds the alpha and depth the code sets. Nothing is drawn.
public class UIPanel : UIRect
{
    float mAlpha = 1f;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }

    public int depth { get; set; }
}
