/*
 * Binds a one-method Java callback that receives an event name as a string and an Android Bundle
 * with it, matching the JNI signature (String, Bundle) returning void.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Com.Facebook.Ads
{
	[Register ("com/facebook/ads/AdSDKNotificationListener", "", "Com.Facebook.Ads.IAdSDKNotificationListenerInvoker")]
	public interface IAdSDKNotificationListener : IJavaObject
	{
		[Register ("onAdEvent", "(Ljava/lang/String;Landroid/os/Bundle;)V", "GetOnAdEvent_Ljava_lang_String_Landroid_os_Bundle_Handler:Com.Facebook.Ads.IAdSDKNotificationListenerInvoker, FBAds_SDK")]
		void OnAdEvent (string p0, Bundle p1);
	}
}
