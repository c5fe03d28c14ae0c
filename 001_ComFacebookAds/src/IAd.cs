/*
 * Exposes the Java type com/facebook/ads/Ad to managed code as a bound interface. Each member's
 * Register attribute gives three things: the Java method name, its JNI signature, and a connector
 * that names the invoker type and the FBAds_SDK assembly used to route calls across the bridge.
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
	[Register ("com/facebook/ads/Ad", "", "Com.Facebook.Ads.IAdInvoker")]
	public interface IAd : IJavaObject
	{
		/// <summary>
		/// The JNI signature ()Z marks a Java method that takes no arguments and returns boolean,
		/// so it is bound here as a read-only property rather than a method.
		/// </summary>
		bool IsAdInvalidated {
			[Register ("isAdInvalidated", "()Z", "GetIsAdInvalidatedHandler:Com.Facebook.Ads.IAdInvoker, FBAds_SDK")]
			get;
		}

		string PlacementId {
			[Register ("getPlacementId", "()Ljava/lang/String;", "GetGetPlacementIdHandler:Com.Facebook.Ads.IAdInvoker, FBAds_SDK")]
			get;
		}

		[Register ("destroy", "()V", "GetDestroyHandler:Com.Facebook.Ads.IAdInvoker, FBAds_SDK")]
		void Destroy ();

		[Register ("loadAd", "()V", "GetLoadAdHandler:Com.Facebook.Ads.IAdInvoker, FBAds_SDK")]
		void LoadAd ();

		[Obsolete ("deprecated")]
		[Register ("setExtraHints", "(Lcom/facebook/ads/ExtraHints;)V", "GetSetExtraHints_Lcom_facebook_ads_ExtraHints_Handler:Com.Facebook.Ads.IAdInvoker, FBAds_SDK")]
		void SetExtraHints (ExtraHints p0);
	}
}
