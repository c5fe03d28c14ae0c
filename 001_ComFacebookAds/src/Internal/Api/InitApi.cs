/*
 * Binds the Java InitApi class for Android, exposing its four integer init-type fields as C#
 * constants, each tied by Register to its Java field name.
 */
using System;
using Android.Runtime;

// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitApi']"
namespace Com.Facebook.Ads.Internal.Api {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper is generated; this type maps onto the existing
	/// Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/InitApi", DoNotGenerateAcw=true)]
	public abstract class InitApi : Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitApi']/field[@name='INIT_TYPE_CONTENT_PROVIDER']"
		[Register ("INIT_TYPE_CONTENT_PROVIDER")]
		public const int InitTypeContentProvider = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitApi']/field[@name='INIT_TYPE_INTERNAL_API']"
		[Register ("INIT_TYPE_INTERNAL_API")]
		public const int InitTypeInternalApi = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitApi']/field[@name='INIT_TYPE_PUBLIC_API']"
		[Register ("INIT_TYPE_PUBLIC_API")]
		public const int InitTypePublicApi = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitApi']/field[@name='INIT_TYPE_REMOTE_PROCESS']"
		[Register ("INIT_TYPE_REMOTE_PROCESS")]
		public const int InitTypeRemoteProcess = (int) 2;

		/// <summary>
		/// Internal constructor limits subclassing to this assembly, such as InitApiConsts.
		/// </summary>
		internal InitApi ()
		{
		}
	}
}
