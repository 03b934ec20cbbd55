/*
 * Example menu screen where the user types a product and sends a canvas payment request for it
 * through the Facebook SDK.
 */
using Facebook.MiniJSON;
using UnityEngine;

namespace Facebook.Unity.Example
{
    class Pay : MenuBase
    {
        private string payProduct = string.Empty;

        public Pay()
        {
        }

        protected override void GetGui()
        {
            LabelAndTextField("Product: ", ref this.payProduct);

            if (Button("Call Pay"))
            {
                callFBPay();
            }

            GUILayout.Space(10);
        }

        private void callFBPay()
        {
            // Buys a quantity of 1 of the typed product and passes HandleResult as the callback
            // for the reply.
            FB.Canvas.Pay(
                this.payProduct,
                "purchaseitem",
                1,
                null,
                null,
                null,
                null,
                null,
                this.HandleResult);
        }
    }
}
