// Stand-in for NGUI's UIInput: holds the typed value and shows it on its label.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    UILabel mLabel;

    /// <summary>The label that shows the text: as NGUI makes an input, its child "Label".</summary>
    public UILabel label
    {
        get
        {
            if (mLabel == null) mLabel = transform.Find("Label").GetComponent<UILabel>();
            return mLabel;
        }
        set { mLabel = value; }
    }

    string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            mValue = value ?? "";
            label.text = mValue;
        }
    }
}
