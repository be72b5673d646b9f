// Stand-in for NGUI's UISprite: holds the atlas and sprite name the code sets.
public class UISprite : UIBasicSprite
{
    public UIAtlas atlas { get; set; }

    /// <summary>"" until set, as a string saved in a scene.</summary>
    public string spriteName { get; set; } = "";
}
