/*
 * Exposes a Java ad-size object's dimensions to .NET as two read-only int properties. Each
 * getter's Register attribute names the Java method and its JNI signature, plus a handler on
 * IAdSizeApiInvoker that carries the call across.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdSizeApi']"
	[Register ("com/facebook/ads/internal/api/AdSizeApi", "", "Com.Facebook.Ads.Internal.Api.IAdSizeApiInvoker")]
	public interface IAdSizeApi : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// Bound to Java getHeight, signature ()I: no arguments, and the Java int comes back as a
		/// C# int.
		/// </summary>
		int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdSizeApi']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()I", "GetGetHeightHandler:Com.Facebook.Ads.Internal.Api.IAdSizeApiInvoker, FBAds_SDK")]
			get;
		}

		/// <summary>
		/// Bound to getWidth in the same way as Height. No unit or range is fixed here, so callers
		/// get whatever the Java side returns.
		/// </summary>
		int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='AdSizeApi']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()I", "GetGetWidthHandler:Com.Facebook.Ads.Internal.Api.IAdSizeApiInvoker, FBAds_SDK")]
			get;
		}
	}
}
