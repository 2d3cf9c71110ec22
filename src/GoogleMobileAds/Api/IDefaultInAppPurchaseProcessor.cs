namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by the user and is used by the Google Mobile Ads Unity Plugin
    /// to provide the user with an opportunity to validate and complete an
    /// in-app purchase.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
		/// <summary>
		/// Completes an in-app purchase. Called by the Unity Plugin with an
		/// IInAppPurchaseResult if it determines that the in-app purchase is valid.
		/// It's up to the developer to credit the in-app purchase.
		/// </summary>
		/// <param name='result'>
		/// The in-app purchase result object required to complete the purchase either
		/// by calling FinishPurchase or FinishConsumable.
		/// </param>
		void ProcessCompletedInAppPurchase (IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the in-app purchase is valid by checking items that were
        /// advertised on this device.
        /// </summary>
        /// <returns><c>true</c> if is an advertised product; otherwise, <c>false</c>.</returns>
        /// <param name='sku'>Unique identifier for this in-product purchase advertisement</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Licensing and Verification public key used to verify Android in-app
        /// purchases.  For this plugin to properly verify the authenticity of Android in-app
        /// purchases, you must base64 encode and add this public key to the AndroidManifest.xml
        /// file located in your generated project under 
        /// YourProjectName/Assets/Plugins/Android/AndroidManifest.xml as a meta-data tag such as
        /// <meta-data android:name="licensing.publickey" android:value="YOUR_PUBLIC_KEY"/>
        /// You must also grant permission to access the internet: 
        /// <uses-permission android:name="android.permission.INTERNET" />.
        /// </summary>
        /// <value>The Android public key.</value>
        string AndroidPublicKey { get; }
    }
}
