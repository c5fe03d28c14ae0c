using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdViewParentApi']"
	[Register ("com/facebook/ads/internal/api/AdViewParentApi", "", "Com.Facebook.Ads.Internal.Api.IAdViewParentApiInvoker")]
	public interface IAdViewParentApi : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdViewParentApi']/method[@name='onConfigurationChanged' and count(parameter)=1 and parameter[1][@type='android.content.res.Configuration']]"
		[Register ("onConfigurationChanged", "(Landroid/content/res/Configuration;)V", "GetOnConfigurationChanged_Landroid_content_res_Configuration_Handler:Com.Facebook.Ads.Internal.Api.IAdViewParentApiInvoker, FBAds_SDK")]
		void OnConfigurationChanged (global::Android.Content.Res.Configuration p0);
	}
}
