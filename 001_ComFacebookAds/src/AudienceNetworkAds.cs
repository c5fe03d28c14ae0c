/*
 * Exposes the Java class AudienceNetworkAds to managed code. The static Initialize passes the JNI
 * handle of an Android Context to the Java static method initialize, which it looks up through the
 * shared _members table. The nested interfaces bind the Java InitListener and InitSettingsBuilder
 * types, and each builder method returns the builder, so settings calls can be chained.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.ads']/class[@name='AudienceNetworkAds']"
	[global::Android.Runtime.Register ("com/facebook/ads/AudienceNetworkAds", DoNotGenerateAcw=true)]
	public partial class AudienceNetworkAds : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads']/interface[@name='AudienceNetworkAds.InitListener']"
		[Register ("com/facebook/ads/AudienceNetworkAds$InitListener", "", "Com.Facebook.Ads.AudienceNetworkAds/IInitListenerInvoker")]
		public partial interface IInitListener : IJavaObject, IJavaPeerable {
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads']/interface[@name='AudienceNetworkAds.InitSettingsBuilder']"
		[Register ("com/facebook/ads/AudienceNetworkAds$InitSettingsBuilder", "", "Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker")]
		public partial interface IInitSettingsBuilder : IJavaObject, IJavaPeerable {
			/// <summary>
			/// The third Register argument names the connector handler in the invoker type and the
			/// FBAds_SDK assembly. The JNI signature shows that the Java method takes an
			/// InitListener and returns the same builder type.
			/// </summary>
			[Register ("withInitListener", "(Lcom/facebook/ads/AudienceNetworkAds$InitListener;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;", "GetWithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_Handler:Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker, FBAds_SDK")]
			global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithInitListener (global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener p0);

			[Register ("withMediationService", "(Ljava/lang/String;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;", "GetWithMediationService_Ljava_lang_String_Handler:Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker, FBAds_SDK")]
			global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithMediationService (string p0);

			/// <summary>
			/// The managed IList&lt;string&gt; stands for the java.util.List in the JNI signature.
			/// </summary>
			[Register ("withPlacementIds", "(Ljava/util/List;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;", "GetWithPlacementIds_Ljava_util_List_Handler:Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker, FBAds_SDK")]
			global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithPlacementIds (IList<string> p0);
		}

		/// <summary>
		/// There is one table per bound type, keyed by the JNI class name, and both JniPeerMembers
		/// and Initialize resolve Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AudienceNetworkAds", typeof (AudienceNetworkAds));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime uses this constructor when it wraps an existing Java instance, and transfer
		/// tells the base class how to treat the incoming reference.
		/// </summary>
		protected AudienceNetworkAds (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='AudienceNetworkAds']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("initialize", "(Landroid/content/Context;)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context context)
		{
			try {
				// One slot, matching the single Context parameter in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as IntPtr.Zero, which Java sees as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The key is the Java method name and its JNI signature, joined by a dot.
				_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/content/Context;)V", __args);
			} finally {
				// Keeps the managed context reachable until the Java call has returned, so its
				// handle is not released while it is in use.
				GC.KeepAlive (context);
			}
		}
	}
}
