using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='BidderTokenProviderApi']"
	[Register ("com/facebook/ads/internal/api/BidderTokenProviderApi", "", "Com.Facebook.Ads.Internal.Api.IBidderTokenProviderApiInvoker")]
	public interface IBidderTokenProviderApi : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='BidderTokenProviderApi']/method[@name='getBidderToken' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getBidderToken", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetBidderToken_Landroid_content_Context_Handler:Com.Facebook.Ads.Internal.Api.IBidderTokenProviderApiInvoker, FBAds_SDK")]
		string GetBidderToken (global::Android.Content.Context p0);
	}
}
