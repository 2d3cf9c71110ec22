using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IInAppPurchasResult protocol.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier of this in-app purchase result which is used to determine if
        /// it's in the list of valid products advertised on this device.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase of a product typically from an in-game store purchase
        /// By calling this method the developer indicates that the purchase has been 
        /// successfully credited to the user and that the game is ready to receive 
        /// another purchase of the same product.
        /// NOTE:  This method should only be called from within the ProcessCompletedIAP
        /// callback in your IInAppPurchaseProcessor implementation
        /// </summary>
        void FinishPurchase();
    }
}
