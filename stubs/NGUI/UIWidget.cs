// Stand-in for NGUI's UIWidget: holds color (alpha is its a), depth, width and height. Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
    protected Color mColor = new Color(1f, 1f, 1f, 1f);
    protected int mDepth = 0;
    protected int mWidth = 100;
    protected int mHeight = 100;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { mWidth = value; }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = value; }
    }

    public virtual Texture mainTexture { get; set; }

    /// <summary>Would size the widget to its image; there is no image data here.</summary>
    public virtual void MakePixelPerfect() { }
}
