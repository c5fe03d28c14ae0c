/*
 * Exposes six setters of a Java attributes object as void C# methods. Five take a single int and
 * one takes an Android Typeface. Each call goes through the handler named in its Register
 * attribute to the Java method of the same name. Every descriptor ends in "V", so no setter
 * reports a result back to the caller.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/NativeAdViewAttributesApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApiInvoker")]
	public interface INativeAdViewAttributesApi : IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		/// <summary>
		/// The descriptor "(I)V" means one Java int in and nothing out; the other int setters below
		/// share that exact shape.
		/// </summary>
		[Register ("setBackgroundColor", "(I)V", "GetSetBackgroundColor_IHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApiInvoker, FBAds_SDK")]
		void SetBackgroundColor (int p0);


		[Register ("setCTABackgroundColor", "(I)V", "GetSetCTABackgroundColor_IHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApiInvoker, FBAds_SDK")]
		void SetCTABackgroundColor (int p0);


		[Register ("setCTABorderColor", "(I)V", "GetSetCTABorderColor_IHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApiInvoker, FBAds_SDK")]
		void SetCTABorderColor (int p0);


		[Register ("setCTATextColor", "(I)V", "GetSetCTATextColor_IHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApiInvoker, FBAds_SDK")]
		void SetCTATextColor (int p0);


		[Register ("setPrimaryTextColor", "(I)V", "GetSetPrimaryTextColor_IHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApiInvoker, FBAds_SDK")]
		void SetPrimaryTextColor (int p0);


		[Register ("setSecondaryTextColor", "(I)V", "GetSetSecondaryTextColor_IHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApiInvoker, FBAds_SDK")]
		void SetSecondaryTextColor (int p0);


		/// <summary>
		/// This is the only setter whose descriptor names an object type,
		/// android.graphics.Typeface, so its argument crosses JNI as a reference and not as a
		/// primitive.
		/// </summary>
		[Register ("setTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTypeface_Landroid_graphics_Typeface_Handler:Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApiInvoker, FBAds_SDK")]
		void SetTypeface (global::Android.Graphics.Typeface p0);

	}
}
