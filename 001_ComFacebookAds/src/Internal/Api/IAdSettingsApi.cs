using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdSettingsApi']"
	[Register ("com/facebook/ads/internal/api/AdSettingsApi", "", "Com.Facebook.Ads.Internal.Api.IAdSettingsApiInvoker")]
	public interface IAdSettingsApi : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdSettingsApi']/method[@name='isTestMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isTestMode", "(Landroid/content/Context;)Z", "GetIsTestMode_Landroid_content_Context_Handler:Com.Facebook.Ads.Internal.Api.IAdSettingsApiInvoker, FBAds_SDK")]
		bool IsTestMode (Android.Content.Context p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdSettingsApi']/method[@name='turnOnDebugger' and count(parameter)=0]"
		[Register ("turnOnDebugger", "()V", "GetTurnOnDebuggerHandler:Com.Facebook.Ads.Internal.Api.IAdSettingsApiInvoker, FBAds_SDK")]
		void TurnOnDebugger ();
	}
}
