/*
 * Declares the Java ad-view contract for .NET. It combines the members of IAd with the
 * configuration hook of IAdViewParentApi, and each member is tied by its Register attribute to a
 * Java method and a handler on IAdViewApiInvoker. BuildLoadAdConfig returns the nested AdView
 * builder type, and LoadAd takes an IAdViewLoadConfig. OnConfigurationChanged is redeclared with
 * new because an identical signature is already inherited from IAdViewParentApi. Both map to Java
 * onConfigurationChanged with signature (Landroid/content/res/Configuration;)V, but each names its
 * own invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdViewApi']"
	[Register ("com/facebook/ads/internal/api/AdViewApi", "", "Com.Facebook.Ads.Internal.Api.IAdViewApiInvoker")]
	public interface IAdViewApi : global::Com.Facebook.Ads.IAd, global::Com.Facebook.Ads.Internal.Api.IAdViewParentApi {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdViewApi']/method[@name='buildLoadAdConfig' and count(parameter)=0]"
		[Register ("buildLoadAdConfig", "()Lcom/facebook/ads/AdView$AdViewLoadConfigBuilder;", "GetBuildLoadAdConfigHandler:Com.Facebook.Ads.Internal.Api.IAdViewApiInvoker, FBAds_SDK")]
		global::Com.Facebook.Ads.AdView.IAdViewLoadConfigBuilder BuildLoadAdConfig ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdViewApi']/method[@name='loadAd' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.AdView.AdViewLoadConfig']]"
		[Register ("loadAd", "(Lcom/facebook/ads/AdView$AdViewLoadConfig;)V", "GetLoadAd_Lcom_facebook_ads_AdView_AdViewLoadConfig_Handler:Com.Facebook.Ads.Internal.Api.IAdViewApiInvoker, FBAds_SDK")]
		void LoadAd (global::Com.Facebook.Ads.AdView.IAdViewLoadConfig p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdViewApi']/method[@name='onConfigurationChanged' and count(parameter)=1 and parameter[1][@type='android.content.res.Configuration']]"
		[Register ("onConfigurationChanged", "(Landroid/content/res/Configuration;)V", "GetOnConfigurationChanged_Landroid_content_res_Configuration_Handler:Com.Facebook.Ads.Internal.Api.IAdViewApiInvoker, FBAds_SDK")]
		new void OnConfigurationChanged (global::Android.Content.Res.Configuration p0);
		/// <summary>
		/// Any call to SetExtraHints raises an obsolete warning with the message "deprecated". The
		/// binding to Java setExtraHints, which takes a single ExtraHints and returns void, still
		/// works as declared.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdViewApi']/method[@name='setExtraHints' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.ExtraHints']]"
		[Register ("setExtraHints", "(Lcom/facebook/ads/ExtraHints;)V", "GetSetExtraHints_Lcom_facebook_ads_ExtraHints_Handler:Com.Facebook.Ads.Internal.Api.IAdViewApiInvoker, FBAds_SDK")]
		void SetExtraHints (global::Com.Facebook.Ads.ExtraHints p0);
	}
}
