// Stand-in for the Facebook SDK example scene's base class Facebook.Unity.Example.MenuBase (the
// base of src/Facebook/Unity/Example/Pay.cs). No GUI is drawn; HandleResult keeps the last answer.
using UnityEngine;

namespace Facebook.Unity.Example
{
    public abstract class MenuBase : MonoBehaviour
    {
        protected string LastResponse = string.Empty;

        protected virtual void GetGui() { }

        protected bool Button(string label)
        {
            return false;
        }

        protected void LabelAndTextField(string label, ref string text) { }

        protected void HandleResult(IResult result)
        {
            if (result == null)
            {
                LastResponse = "Null Response";
            }
            else if (!string.IsNullOrEmpty(result.Error))
            {
                LastResponse = "Error Response:\n" + result.Error;
            }
            else if (result.Cancelled)
            {
                LastResponse = "Cancelled Response:\n" + result.RawResult;
            }
            else
            {
                LastResponse = "Success Response:\n" + result.RawResult;
            }
        }
    }
}
