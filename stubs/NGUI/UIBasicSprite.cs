// Stand-in for NGUI's UIBasicSprite: holds fillAmount (0..1, clamped as NGUI does).
public abstract class UIBasicSprite : UIWidget
{
    protected float mFillAmount = 1.0f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }
}
