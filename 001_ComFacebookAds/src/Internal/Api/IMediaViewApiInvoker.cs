/*
 * Wraps a Java object implementing com.facebook.ads.internal.api.MediaViewApi behind
 * IMediaViewApi, forwarding property reads and method calls over JNI, and holds the static n_
 * entry points through which Java reaches a managed implementation. The constructor validates the
 * handle and keeps a global reference to the object's concrete class. Each member caches its own
 * method ID on first use against that reference, and Dispose deletes it. Object results coming
 * back from Java arrive as local references that the new wrapper takes over, while results going
 * out to Java are handed over as fresh local handles.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='MediaViewApi']"
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/MediaViewApi", DoNotGenerateAcw=true)]
	internal class IMediaViewApiInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.Internal.Api.IMediaViewApi {
		/// <summary>
		/// Peer metadata for the MediaViewApi interface; it backs JniPeerMembers, the interface
		/// class handle checked in Validate and the type reported by ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/MediaViewApi", typeof (IMediaViewApiInvoker));

		/// <summary>
		/// Static handle of the interface class, shared by all instances and used only for the
		/// instance-of check.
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
		/// Reports the concrete class held in class_ref, which reads as IntPtr.Zero after Dispose.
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
		/// Owned global reference to the wrapped object's runtime class; every method ID lookup in
		/// this class goes through it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for handle typed as IMediaViewApi, taking over or borrowing the
		/// reference as transfer says.
		/// </summary>
		public static new global::Com.Facebook.Ads.Internal.Api.IMediaViewApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (handle, transfer);
		}

		/// <summary>
		/// Evaluated as the base-constructor argument, so an object that does not implement
		/// MediaViewApi is rejected with InvalidCastException before any wrapper state exists; the
		/// message names the object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.internal.api.MediaViewApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// DeleteGlobalRef runs only when a reference is held, and the field is then zeroed, so
			// repeated Dispose calls do not free it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMediaViewApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the short-lived local class reference to a global one, then frees the local
			// reference immediately so it does not occupy a local slot for the rest of the JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the Java-to-managed getAdContentsView path, created lazily and then shared
		/// by all instances.
		/// </summary>
		static Delegate cb_getAdContentsView;
#pragma warning disable 0169
		static Delegate GetGetAdContentsViewHandler ()
		{
			if (cb_getAdContentsView == null)
				cb_getAdContentsView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdContentsView);
			return cb_getAdContentsView;
		}

		/// <summary>
		/// Reads AdContentsView from the managed implementation and returns it as a new local
		/// reference that Java then manages; a null view becomes a zero handle.
		/// </summary>
		static IntPtr n_GetAdContentsView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.IMediaViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AdContentsView);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache, looked up on the first read; zero means it is not resolved yet.
		/// </summary>
		IntPtr id_getAdContentsView;
		public unsafe global::Android.Views.View AdContentsView {
			get {
				if (id_getAdContentsView == IntPtr.Zero)
					id_getAdContentsView = JNIEnv.GetMethodID (class_ref, "getAdContentsView", "()Landroid/view/View;");
				// CallObjectMethod yields a local reference; TransferLocalRef lets the returned
				// View wrapper take ownership and release it, so nothing here deletes it. The
				// descriptor ()Landroid/view/View; means no arguments and a View result.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getAdContentsView), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMediaHeight;
#pragma warning disable 0169
		/// <summary>
		/// Builds the int-returning delegate once through JNINativeWrapper and returns the cached
		/// one on later calls.
		/// </summary>
		static Delegate GetGetMediaHeightHandler ()
		{
			if (cb_getMediaHeight == null)
				cb_getMediaHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMediaHeight);
			return cb_getMediaHeight;
		}

		/// <summary>
		/// Borrows the receiver handle (DoNotTransfer) to find the managed peer and returns its
		/// MediaHeight directly as the JNI int.
		/// </summary>
		static int n_GetMediaHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.IMediaViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MediaHeight;
		}
#pragma warning restore 0169

		IntPtr id_getMediaHeight;
		public unsafe int MediaHeight {
			get {
				if (id_getMediaHeight == IntPtr.Zero)
					id_getMediaHeight = JNIEnv.GetMethodID (class_ref, "getMediaHeight", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getMediaHeight);
			}
		}

		static Delegate cb_getMediaWidth;
#pragma warning disable 0169
		static Delegate GetGetMediaWidthHandler ()
		{
			if (cb_getMediaWidth == null)
				cb_getMediaWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMediaWidth);
			return cb_getMediaWidth;
		}

		/// <summary>
		/// Mirror of n_GetMediaHeight for the width, with the same borrowed receiver handle.
		/// </summary>
		static int n_GetMediaWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.IMediaViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MediaWidth;
		}
#pragma warning restore 0169

		IntPtr id_getMediaWidth;
		public unsafe int MediaWidth {
			get {
				if (id_getMediaWidth == IntPtr.Zero)
					id_getMediaWidth = JNIEnv.GetMethodID (class_ref, "getMediaWidth", "()I");
				// Each read calls getMediaWidth again; the value itself is not cached.
				return JNIEnv.CallIntMethod (Handle, id_getMediaWidth);
			}
		}

		static Delegate cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Forwards a Java destroy call to the managed peer, which is found without taking
		/// ownership of native__this.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.IMediaViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		IntPtr id_destroy;
		/// <summary>
		/// Invokes destroy with no arguments through CallVoidMethod; this call does not dispose
		/// this wrapper or release class_ref, which only Dispose does.
		/// </summary>
		public unsafe void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			JNIEnv.CallVoidMethod (Handle, id_destroy);
		}

		static Delegate cb_initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_;
#pragma warning disable 0169
		static Delegate GetInitialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_Handler ()
		{
			if (cb_initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_ == null)
				cb_initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_);
			return cb_initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_;
		}

		/// <summary>
		/// Turns both argument handles into managed wrappers without taking their references, then
		/// calls the managed Initialize with them in the same order.
		/// </summary>
		static void n_Initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.Internal.Api.IMediaViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.AdViewConstructorParams p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.AdViewConstructorParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_;
		public unsafe void Initialize (global::Com.Facebook.Ads.Internal.Api.AdViewConstructorParams p0, global::Com.Facebook.Ads.MediaView p1)
		{
			// The descriptor takes AdViewConstructorParams then MediaView and returns void; that
			// order must match the JValue slots below.
			if (id_initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_ == IntPtr.Zero)
				id_initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/facebook/ads/internal/api/AdViewConstructorParams;Lcom/facebook/ads/MediaView;)V");
			// Two stack slots, params first and media view second; a null argument is sent as
			// IntPtr.Zero so Java receives null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_initialize_Lcom_facebook_ads_internal_api_AdViewConstructorParams_Lcom_facebook_ads_MediaView_, __args);
		}

		static Delegate cb_setListener_Lcom_facebook_ads_MediaViewListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_facebook_ads_MediaViewListener_Handler ()
		{
			if (cb_setListener_Lcom_facebook_ads_MediaViewListener_ == null)
				cb_setListener_Lcom_facebook_ads_MediaViewListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_facebook_ads_MediaViewListener_);
			return cb_setListener_Lcom_facebook_ads_MediaViewListener_;
		}

		/// <summary>
		/// Wraps the listener handle as IMediaViewListener without owning it and passes it to the
		/// managed SetListener.
		/// </summary>
		static void n_SetListener_Lcom_facebook_ads_MediaViewListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Api.IMediaViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.IMediaViewListener p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IMediaViewListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_setListener_Lcom_facebook_ads_MediaViewListener_;
		/// <summary>
		/// Sends the listener's Handle, or null, to setListener; the interface-typed argument is
		/// cast to Java.Lang.Object to reach its Handle.
		/// </summary>
		public unsafe void SetListener (global::Com.Facebook.Ads.IMediaViewListener p0)
		{
			if (id_setListener_Lcom_facebook_ads_MediaViewListener_ == IntPtr.Zero)
				id_setListener_Lcom_facebook_ads_MediaViewListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/facebook/ads/MediaViewListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setListener_Lcom_facebook_ads_MediaViewListener_, __args);
		}

		static Delegate cb_setVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_;
#pragma warning disable 0169
		static Delegate GetSetVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_Handler ()
		{
			if (cb_setVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_ == null)
				cb_setVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_);
			return cb_setVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_;
		}

		/// <summary>
		/// Converts the renderer handle on loan, without taking it over, then makes the managed
		/// SetVideoRenderer call.
		/// </summary>
		static void n_SetVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Api.IMediaViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaViewVideoRenderer p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaViewVideoRenderer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoRenderer (p0);
		}
#pragma warning restore 0169

		IntPtr id_setVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_;
		/// <summary>
		/// Passes the renderer, or Java null, to setVideoRenderer; the method ID is resolved once
		/// per instance.
		/// </summary>
		public unsafe void SetVideoRenderer (global::Com.Facebook.Ads.MediaViewVideoRenderer p0)
		{
			if (id_setVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_ == IntPtr.Zero)
				id_setVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_ = JNIEnv.GetMethodID (class_ref, "setVideoRenderer", "(Lcom/facebook/ads/MediaViewVideoRenderer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setVideoRenderer_Lcom_facebook_ads_MediaViewVideoRenderer_, __args);
		}

		static Delegate cb_getAdComponentViewApi;
#pragma warning disable 0169
		static Delegate GetGetAdComponentViewApiHandler ()
		{
			if (cb_getAdComponentViewApi == null)
				cb_getAdComponentViewApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdComponentViewApi);
			return cb_getAdComponentViewApi;
		}

		/// <summary>
		/// Reads AdComponentViewApi through the IAdComponentViewApiProvider interface rather than
		/// through IMediaViewApi, and hands it to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetAdComponentViewApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.IMediaViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((global::Com.Facebook.Ads.Internal.Api.IAdComponentViewApiProvider) __this).AdComponentViewApi);
		}
#pragma warning restore 0169

		IntPtr id_getAdComponentViewApi;
		/// <summary>
		/// The returned Java object arrives as a local reference that GetObject takes over, wrapped
		/// as IAdComponentViewApi; the descriptor
		/// ()Lcom/facebook/ads/internal/api/AdComponentViewApi; means no arguments and an object
		/// result.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IAdComponentViewApi AdComponentViewApi {
			get {
				if (id_getAdComponentViewApi == IntPtr.Zero)
					id_getAdComponentViewApi = JNIEnv.GetMethodID (class_ref, "getAdComponentViewApi", "()Lcom/facebook/ads/internal/api/AdComponentViewApi;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdComponentViewApi> (JNIEnv.CallObjectMethod  (Handle, id_getAdComponentViewApi), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
