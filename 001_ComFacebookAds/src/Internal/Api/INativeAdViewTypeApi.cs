/*
 * Presents three int values of a Java object as read-only C# properties. Each getter is bound to a
 * Java get method with the descriptor "()I".
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/NativeAdViewTypeApi", "", "Com.Facebook.Ads.Internal.Api.INativeAdViewTypeApiInvoker")]
	public interface INativeAdViewTypeApi : IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		/// <summary>
		/// Only the getter carries a Register attribute and no setter is declared, so C# code can
		/// read Height but not assign it.
		/// </summary>
		int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewTypeApiInvoker, FBAds_SDK")]
			get;
		}


		int Value {
			[Register ("getValue", "()I", "GetGetValueHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewTypeApiInvoker, FBAds_SDK")]
			get;
		}


		int Width {
			[Register ("getWidth", "()I", "GetGetWidthHandler:Com.Facebook.Ads.Internal.Api.INativeAdViewTypeApiInvoker, FBAds_SDK")]
			get;
		}

	}
}
