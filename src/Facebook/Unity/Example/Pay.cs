/*
 * Draws a product text field and a "Call Pay" button. Pressing the button sends the entered
 * product to FB.Canvas.Pay with a fixed "purchaseitem" action and quantity 1, and HandleResult
 * receives the response.
 */
namespace Facebook.Unity.Example {
  using UnityEngine;

  internal class Pay : MenuBase {
   string payProduct = string.Empty;
    
    protected override void GetGui() {

      LabelAndTextField("Product: ", ref this.payProduct);
      if (Button("Call Pay")) {
        CallFBPay();
      }
      GUILayout.Space(10);
    }
    void CallFBPay() {
        FB.Canvas.Pay(
      this.payProduct,
      "purchaseitem",
      1,
      null,
      null,
      null,
      null,
          null,
      HandleResult);
    }


 
  }
}
