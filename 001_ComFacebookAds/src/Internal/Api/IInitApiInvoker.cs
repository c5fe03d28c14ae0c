/*
 * Wraps a Java object that implements com.facebook.ads.internal.api.InitApi so managed code can
 * call it through IInitApi, and carries the entry points through which Java calls into a managed
 * implementation of the same interface. Construction checks the handle against the interface
 * class, then keeps a global reference to the object's own runtime class. Each outgoing call looks
 * up its JNI method ID against that class once, caches it per instance, packs its arguments into
 * JValue slots and calls through JNIEnv. The static n_ methods go the other way: they resolve the
 * managed peer of the Java receiver and forward to it. Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='InitApi']"
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/InitApi", DoNotGenerateAcw=true)]
	internal class IInitApiInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.Internal.Api.IInitApi {
		/// <summary>
		/// Peer metadata keyed by the Java interface name and this managed type; it supplies both
		/// the interface class handle used by Validate and the managed type reported by
		/// ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/InitApi", typeof (IInitApiInvoker));

		/// <summary>
		/// Handle of the InitApi interface class itself, not of any implementing class; it is
		/// static and shared by all instances, and only the type check in Validate reads it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the runtime class of the wrapped object rather than the interface
		/// class; it reads as IntPtr.Zero once Dispose has run.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class, created in the constructor and
		/// owned by this instance; every method ID lookup goes through it, and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the peer typed as IInitApi; transfer decides
		/// whether the returned wrapper takes over the JNI reference in handle.
		/// </summary>
		public static new global::Com.Facebook.Ads.Internal.Api.IInitApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IInitApi> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor because it is the argument to base, so a handle whose
		/// object does not implement InitApi throws InvalidCastException naming both classes, and
		/// no wrapper is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.internal.api.InitApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion makes a second Dispose skip DeleteGlobalRef instead of
			// freeing the same reference twice; the class reference is released before the base
			// disposes the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInitApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// frame, so it is promoted to a global reference that can outlive the frame, and the
			// local one is deleted at once so it does not hold a local table slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isInitialized path, built once and then reused
		/// by every instance.
		/// </summary>
		static Delegate cb_isInitialized;
#pragma warning disable 0169
		static Delegate GetIsInitializedHandler ()
		{
			if (cb_isInitialized == null)
				cb_isInitialized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInitialized);
			return cb_isInitialized;
		}

		/// <summary>
		/// Entry point for Java calling isInitialized on a managed implementation: it finds the
		/// managed peer of native__this without taking ownership of the handle (DoNotTransfer) and
		/// returns its IsInitialized value as the JNI boolean.
		/// </summary>
		static bool n_IsInitialized (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.IInitApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IInitApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInitialized;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the isInitialized method ID; zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_isInitialized;
		public unsafe bool IsInitialized {
			get {
				// The descriptor ()Z means no arguments and a boolean result; the lookup happens
				// on the first read only.
				if (id_isInitialized == IntPtr.Zero)
					id_isInitialized = JNIEnv.GetMethodID (class_ref, "isInitialized", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isInitialized);
			}
		}

		static Delegate cb_initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I;
#pragma warning disable 0169
		static Delegate GetInitialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_IHandler ()
		{
			if (cb_initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I == null)
				cb_initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I);
			return cb_initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I;
		}

		/// <summary>
		/// Converts each incoming JNI handle into its managed wrapper with DoNotTransfer, since
		/// those references belong to the Java caller, and passes the int through unchanged before
		/// calling the managed Initialize.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Facebook.Ads.Internal.Api.IInitApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IInitApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Settings.MultithreadedBundleWrapper p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Settings.MultithreadedBundleWrapper> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I;
		public unsafe void Initialize (global::Android.Content.Context p0, global::Com.Facebook.Ads.Internal.Settings.MultithreadedBundleWrapper p1, global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener p2, int p3)
		{
			// The descriptor lists Context, MultithreadedBundleWrapper, the nested
			// AudienceNetworkAds$InitListener and an int, returning void; it must match the Java
			// method exactly or GetMethodID finds nothing.
			if (id_initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I == IntPtr.Zero)
				id_initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I = JNIEnv.GetMethodID (class_ref, "initialize", "(Landroid/content/Context;Lcom/facebook/ads/internal/settings/MultithreadedBundleWrapper;Lcom/facebook/ads/AudienceNetworkAds$InitListener;I)V");
			// Four JValue slots on the stack, one per Java parameter in declaration order; they
			// live only for this call, which is enough because CallVoidMethod reads them during
			// the call.
			JValue* __args = stackalloc JValue [4];
			// A null managed argument is sent as IntPtr.Zero, which Java sees as null;
			// interface-typed arguments are cast to Java.Lang.Object to reach their Handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// The int goes in as a plain JNI int value, with no handle conversion.
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_initialize_Landroid_content_Context_Lcom_facebook_ads_internal_settings_MultithreadedBundleWrapper_Lcom_facebook_ads_AudienceNetworkAds_InitListener_I, __args);
		}

		static Delegate cb_onAdLoadInvoked_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetOnAdLoadInvoked_Landroid_content_Context_Handler ()
		{
			if (cb_onAdLoadInvoked_Landroid_content_Context_ == null)
				cb_onAdLoadInvoked_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdLoadInvoked_Landroid_content_Context_);
			return cb_onAdLoadInvoked_Landroid_content_Context_;
		}

		/// <summary>
		/// Resolves the receiver and the Context argument without taking ownership of either
		/// reference, then forwards to the managed OnAdLoadInvoked.
		/// </summary>
		static void n_OnAdLoadInvoked_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Api.IInitApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IInitApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdLoadInvoked (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdLoadInvoked_Landroid_content_Context_;
		/// <summary>
		/// Sends the Context, or Java null when p0 is null, to onAdLoadInvoked; the method ID is
		/// looked up on the first call with descriptor (Landroid/content/Context;)V.
		/// </summary>
		public unsafe void OnAdLoadInvoked (global::Android.Content.Context p0)
		{
			if (id_onAdLoadInvoked_Landroid_content_Context_ == IntPtr.Zero)
				id_onAdLoadInvoked_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "onAdLoadInvoked", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onAdLoadInvoked_Landroid_content_Context_, __args);
		}

		static Delegate cb_onContentProviderCreated_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetOnContentProviderCreated_Landroid_content_Context_Handler ()
		{
			if (cb_onContentProviderCreated_Landroid_content_Context_ == null)
				cb_onContentProviderCreated_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnContentProviderCreated_Landroid_content_Context_);
			return cb_onContentProviderCreated_Landroid_content_Context_;
		}

		/// <summary>
		/// Same shape as the ad-load callback: it borrows both handles and forwards to the managed
		/// OnContentProviderCreated.
		/// </summary>
		static void n_OnContentProviderCreated_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Api.IInitApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IInitApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnContentProviderCreated (p0);
		}
#pragma warning restore 0169

		IntPtr id_onContentProviderCreated_Landroid_content_Context_;
		/// <summary>
		/// Calls onContentProviderCreated on the wrapped object with the Context or null; the
		/// method ID is cached after its first lookup against class_ref.
		/// </summary>
		public unsafe void OnContentProviderCreated (global::Android.Content.Context p0)
		{
			if (id_onContentProviderCreated_Landroid_content_Context_ == IntPtr.Zero)
				id_onContentProviderCreated_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "onContentProviderCreated", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onContentProviderCreated_Landroid_content_Context_, __args);
		}

	}
}
