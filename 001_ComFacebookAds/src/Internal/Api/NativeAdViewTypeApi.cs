/*
 * Exposes the Java NativeAdViewTypeApi integer constants for native ad view heights and a dynamic
 * rectangle. The numbering is not in height order: Height50 is 4, after Height400 at 3.
 */
#pragma warning disable 1591
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='NativeAdViewTypeApi']"
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/NativeAdViewTypeApi", DoNotGenerateAcw=true)]
	public abstract class NativeAdViewTypeApi : global::Java.Lang.Object {
		[Register ("HEIGHT_100")]
		public const int Height100 = 0;

		[Register ("HEIGHT_120")]
		public const int Height120 = 1;

		[Register ("HEIGHT_300")]
		[global::System.Obsolete ("deprecated")]
		public const int Height300 = 2;

		[Register ("HEIGHT_400")]
		[global::System.Obsolete ("deprecated")]
		public const int Height400 = 3;

		[Register ("HEIGHT_50")]
		public const int Height50 = 4;

		[Register ("RECT_DYNAMIC")]
		public const int RectDynamic = 5;
		/// <summary>
		/// Internal constructor on an abstract class: code outside this assembly cannot derive from
		/// it or create it.
		/// </summary>
		internal NativeAdViewTypeApi ()
		{
		}
	}
}
#pragma warning restore 1591
