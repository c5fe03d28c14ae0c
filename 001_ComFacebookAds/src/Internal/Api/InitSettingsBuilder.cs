/*
 * Wraps a Java builder class so managed code can create it, chain three configuration calls and
 * start initialization over JNI, with every public method forwarding to the Java method named in
 * its Register attribute through the shared _members table. Java-to-managed calls take the reverse
 * route: each static Get…Handler builds and caches a delegate to an n_ method, which looks up the
 * managed peer, calls the matching virtual method and hands the result back as a local JNI
 * reference. The With… methods return a builder, so calls can be chained and then finished with
 * Initialize. Explicit interface members adapt those concrete return types to the interface the
 * class implements.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {

	/// <summary>
	/// DoNotGenerateAcw means the build makes no Android callable wrapper for this type, because
	/// the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/InitSettingsBuilder", DoNotGenerateAcw=true)]
	public class InitSettingsBuilder : global::Java.Lang.Object, AudienceNetworkAds.IInitSettingsBuilder {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitSettingsBuilder']/field[@name='PLACEMENTS_KEY']"
		[global::Android.Runtime.Register ("PLACEMENTS_KEY")]
		public const string PlacementsKey = "PLACEMENTS_KEY";

		/// <summary>
		/// The single lookup table for the Java class, its method IDs and its managed type; every
		/// property and call below resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/InitSettingsBuilder", typeof (InitSettingsBuilder));

		/// <summary>
		/// Gives other generated code the raw JNI handle of the Java class without going through an
		/// instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base class uses this table for any JNI call made on behalf of this type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// With ThresholdType, this marks where the bound hierarchy ends, so calls on managed
			// subclasses can be routed to this class's Java methods.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Pairs with ThresholdClass above by supplying the managed side of that boundary.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer decides whether
		/// the given reference is taken over or copied.
		/// </summary>
		protected InitSettingsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitSettingsBuilder']/constructor[@name='InitSettingsBuilder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InitSettingsBuilder (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The JNI signature of the Java constructor that takes one Context.
			const string __id = "(Landroid/content/Context;)V";

			// A non-zero handle here means a Java object is already attached to this instance, so
			// building another would leave two Java peers.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot is allocated on the stack; a null context is passed as a zero
				// handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// class rather than of this base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle must be set before FinishCreateInstance runs, so that any callback
				// into managed code during the Java constructor finds this instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps context reachable until the JNI call has finished using its handle.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Each field caches one delegate that the runtime registers as a native method, so that
		/// Java can call overrides written in managed subclasses.
		/// </summary>
		static Delegate cb_initialize;
		static Delegate cb_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_;
		static Delegate cb_withMediationService_Ljava_lang_String_;
		static Delegate cb_withPlacementIds_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of Initialize's Register attribute; the delegate is created
		/// on first use and reused afterwards.
		/// </summary>
		static Delegate GetInitializeHandler ()
		{
			if (cb_initialize == null)
				cb_initialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Initialize);
			return cb_initialize;
		}

		/// <summary>
		/// Entry point for Java: native__this is borrowed, so DoNotTransfer leaves its ownership
		/// with the caller.
		/// </summary>
		static void n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Initialize ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitSettingsBuilder']/method[@name='initialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("initialize", "()V", "GetInitializeHandler")]
		public virtual unsafe void Initialize ()
		{
			// Method name and JNI signature in the form the member table expects.
			const string __id = "initialize.()V";
			try {
				// Passes no arguments because the Java method takes none.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as GetInitializeHandler, here for withInitListener.
		/// </summary>
		static Delegate GetWithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_Handler ()
		{
			if (cb_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_ == null)
				cb_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_);
			return cb_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_;
		}

		static IntPtr n_WithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_initializationListener)
		{
			global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is borrowed from Java and wrapped as the managed interface
			// before the virtual method sees it.
			AudienceNetworkAds.IInitListener initializationListener = global::Java.Lang.Object.GetObject<AudienceNetworkAds.IInitListener> (native_initializationListener, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder __ret = __this.WithInitListener (initializationListener);
			// Returns a new local reference to the Java side of the result, which Java then owns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitSettingsBuilder']/method[@name='withInitListener' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.AudienceNetworkAds.InitListener']]"
		[global::Android.Runtime.Register ("withInitListener", "(Lcom/facebook/ads/AudienceNetworkAds$InitListener;)Lcom/facebook/ads/internal/api/InitSettingsBuilder;", "GetWithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_Handler")]
		public virtual unsafe global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder WithInitListener (AudienceNetworkAds.IInitListener initializationListener)
		{
			// The signature includes the return type because the Java method returns the builder.
			const string __id = "withInitListener.(Lcom/facebook/ads/AudienceNetworkAds$InitListener;)Lcom/facebook/ads/internal/api/InitSettingsBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed as a zero handle.
				__args [0] = new JniArgumentValue (initializationListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) initializationListener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take over the returned local reference; if a
				// managed peer already exists for that Java object, it is reused.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the listener alive until after the Java call, since only its raw handle
				// was passed.
				GC.KeepAlive (initializationListener);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for withMediationService, built and cached like the others.
		/// </summary>
		static Delegate GetWithMediationService_Ljava_lang_String_Handler ()
		{
			if (cb_withMediationService_Ljava_lang_String_ == null)
				cb_withMediationService_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithMediationService_Ljava_lang_String_);
			return cb_withMediationService_Ljava_lang_String_;
		}

		static IntPtr n_WithMediationService_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediationService)
		{
			global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; the reference itself stays with the
			// caller.
			string mediationService = JNIEnv.GetString (native_mediationService, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder __ret = __this.WithMediationService (mediationService);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitSettingsBuilder']/method[@name='withMediationService' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withMediationService", "(Ljava/lang/String;)Lcom/facebook/ads/internal/api/InitSettingsBuilder;", "GetWithMediationService_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder WithMediationService (string mediationService)
		{
			const string __id = "withMediationService.(Ljava/lang/String;)Lcom/facebook/ads/internal/api/InitSettingsBuilder;";
			// A local Java string is made before the try so the finally block can always delete
			// it.
			IntPtr native_mediationService = JNIEnv.NewString (mediationService);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mediationService);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary string reference whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_mediationService);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for withPlacementIds, built and cached like the others.
		/// </summary>
		static Delegate GetWithPlacementIds_Ljava_util_List_Handler ()
		{
			if (cb_withPlacementIds_Ljava_util_List_ == null)
				cb_withPlacementIds_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithPlacementIds_Ljava_util_List_);
			return cb_withPlacementIds_Ljava_util_List_;
		}

		static IntPtr n_WithPlacementIds_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placementIds)
		{
			global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Java list as a managed IList of strings without taking ownership.
			global::System.Collections.Generic.IList<string> placementIds = global::Android.Runtime.JavaList<string>.FromJniHandle (native_placementIds, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder __ret = __this.WithPlacementIds (placementIds);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/class[@name='InitSettingsBuilder']/method[@name='withPlacementIds' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[global::Android.Runtime.Register ("withPlacementIds", "(Ljava/util/List;)Lcom/facebook/ads/internal/api/InitSettingsBuilder;", "GetWithPlacementIds_Ljava_util_List_Handler")]
		public virtual unsafe global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder WithPlacementIds (global::System.Collections.Generic.IList<string> placementIds)
		{
			const string __id = "withPlacementIds.(Ljava/util/List;)Lcom/facebook/ads/internal/api/InitSettingsBuilder;";
			// Turns the managed list into a local reference to a Java list that the Java method
			// can read.
			IntPtr native_placementIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (placementIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_placementIds);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.InitSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the local list reference once the call has returned or failed.
				JNIEnv.DeleteLocalRef (native_placementIds);
				// Keeps the managed list reachable until the Java call is over.
				GC.KeepAlive (placementIds);
			}
		}

		/// <summary>
		/// The interface returns the interface type while the public method returns the concrete
		/// builder, so each of these three members only forwards the call, letting code typed
		/// against the interface still chain.
		/// </summary>
		AudienceNetworkAds.IInitSettingsBuilder AudienceNetworkAds.IInitSettingsBuilder.WithInitListener (AudienceNetworkAds.IInitListener p0)
		{
			return WithInitListener (p0);
		}

		AudienceNetworkAds.IInitSettingsBuilder AudienceNetworkAds.IInitSettingsBuilder.WithMediationService (string p0)
		{
			return WithMediationService (p0);
		}

		AudienceNetworkAds.IInitSettingsBuilder AudienceNetworkAds.IInitSettingsBuilder.WithPlacementIds (global::System.Collections.Generic.IList<string> p0)
		{
			return WithPlacementIds (p0);
		}
	}
}
