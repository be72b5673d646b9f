// Stand-in for NGUI's UITexture: holds the texture the code sets.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    Texture mTexture;

    public override Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }
}
