using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']"
	[Register ("com/facebook/ads/internal/api/AudienceNetworkActivityApi", "", "Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker")]
	public interface IAudienceNetworkActivityApi : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='finish' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("finish", "(I)V", "GetFinish_IHandler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void Finish (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onActivityResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
		[Register ("onActivityResult", "(IILandroid/content/Intent;)V", "GetOnActivityResult_IILandroid_content_Intent_Handler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnActivityResult (int p0, int p1, global::Android.Content.Intent p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onBackPressed' and count(parameter)=0]"
		[Register ("onBackPressed", "()V", "GetOnBackPressedHandler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnBackPressed ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onConfigurationChanged' and count(parameter)=1 and parameter[1][@type='android.content.res.Configuration']]"
		[Register ("onConfigurationChanged", "(Landroid/content/res/Configuration;)V", "GetOnConfigurationChanged_Landroid_content_res_Configuration_Handler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnConfigurationChanged (global::Android.Content.Res.Configuration p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnCreate (global::Android.OS.Bundle p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onDestroy' and count(parameter)=0]"
		[Register ("onDestroy", "()V", "GetOnDestroyHandler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnDestroy ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnPause ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnResume ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onSaveInstanceState' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onSaveInstanceState", "(Landroid/os/Bundle;)V", "GetOnSaveInstanceState_Landroid_os_Bundle_Handler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnSaveInstanceState (global::Android.OS.Bundle p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onStart' and count(parameter)=0]"
		[Register ("onStart", "()V", "GetOnStartHandler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnStart ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onStop' and count(parameter)=0]"
		[Register ("onStop", "()V", "GetOnStopHandler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		void OnStop ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AudienceNetworkActivityApi']/method[@name='onTouchEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler:Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApiInvoker, FBAds_SDK")]
		bool OnTouchEvent (global::Android.Views.MotionEvent p0);
	}
}
