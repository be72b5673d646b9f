// Stand-in for NGUI's UILabel: holds the text the code sets.
public class UILabel : UIWidget
{
    string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
}
