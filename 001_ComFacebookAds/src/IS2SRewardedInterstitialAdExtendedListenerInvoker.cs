/*
 * Bridges Java and .NET for one listener interface: it wraps a Java object that implements the
 * listener so .NET code can call it, and it routes calls made from Java into the managed
 * implementation. For calls from .NET, each public method looks up its JNI method ID once per
 * instance against the object's own class and then calls it on the wrapped handle. For calls from
 * Java, each static n_ method finds the managed listener behind the incoming handle and forwards
 * to it. That handler delegate is built lazily by a matching Get…Handler method and kept in a
 * static field. The class handle in class_ref is held as a global reference from construction
 * until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	/// <summary>
	/// DoNotGenerateAcw stops a Java callable wrapper from being generated, so this type only wraps
	/// Java objects that already exist and is never created from the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/ads/S2SRewardedInterstitialAdExtendedListener", DoNotGenerateAcw=true)]
	internal class IS2SRewardedInterstitialAdExtendedListenerInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface. Method
		/// IDs are looked up on it and ThresholdClass reports it; it is zero once Dispose has run.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Cached delegate for the Java-to-.NET callback. It stays null until the handler getter
		/// first runs and is then shared by all instances.
		/// </summary>
		static global::System.Delegate? cb_onRewardedInterstitialActivityDestroyed;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI-callable delegate the first time it is asked for and returns the same
		/// one after that. JNINativeWrapper.CreateDelegate wraps
		/// n_OnRewardedInterstitialActivityDestroyed in a delegate of the matching native
		/// signature, with two pointers and a void return.
		/// </summary>
		static global::System.Delegate GetOnRewardedInterstitialActivityDestroyedHandler ()
		{
			if (cb_onRewardedInterstitialActivityDestroyed == null)
				cb_onRewardedInterstitialActivityDestroyed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardedInterstitialActivityDestroyed);
			return cb_onRewardedInterstitialActivityDestroyed;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
		/// is the Java object that received the call.
		/// </summary>
		static void n_OnRewardedInterstitialActivityDestroyed (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the JNI caller, so the wrapper
			// does not free it. The result is the managed listener registered for that Java
			// object.
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardedInterstitialActivityDestroyed ();
		}
#pragma warning restore 0169

		static Delegate? cb_onRewardedInterstitialClosed;
#pragma warning disable 0169
		static Delegate GetOnRewardedInterstitialClosedHandler ()
		{
			if (cb_onRewardedInterstitialClosed == null)
				cb_onRewardedInterstitialClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardedInterstitialClosed);
			return cb_onRewardedInterstitialClosed;
		}

		static void n_OnRewardedInterstitialClosed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardedInterstitialClosed ();
		}
#pragma warning restore 0169

		static Delegate? cb_onRewardedInterstitialCompleted;
#pragma warning disable 0169
		static Delegate GetOnRewardedInterstitialCompletedHandler ()
		{
			if (cb_onRewardedInterstitialCompleted == null)
				cb_onRewardedInterstitialCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardedInterstitialCompleted);
			return cb_onRewardedInterstitialCompleted;
		}

		static void n_OnRewardedInterstitialCompleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardedInterstitialCompleted ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The callbacks that take an Ad argument use the PPL signature, because the extra IntPtr
		/// carries the Java Ad object.
		/// </summary>
		static Delegate? cb_onAdClicked_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		static Delegate GetOnAdClicked_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onAdClicked_Lcom_facebook_ads_Ad_ == null)
				cb_onAdClicked_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClicked_Lcom_facebook_ads_Ad_);
			return cb_onAdClicked_Lcom_facebook_ads_Ad_;
		}

		static void n_OnAdClicked_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Ad handle is turned into its managed IAd peer in the same way. Ownership again
			// stays with the caller, because Java still holds that object after the callback
			// returns.
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdClicked (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_onAdLoaded_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		static Delegate GetOnAdLoaded_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onAdLoaded_Lcom_facebook_ads_Ad_ == null)
				cb_onAdLoaded_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdLoaded_Lcom_facebook_ads_Ad_);
			return cb_onAdLoaded_Lcom_facebook_ads_Ad_;
		}

		static void n_OnAdLoaded_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdLoaded (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
#pragma warning disable 0169
		/// <summary>
		/// The error callback takes two object handles, so it uses the PPLL signature. The order ad
		/// then error matches the Java descriptor used in OnError below.
		/// </summary>
		static Delegate GetOnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_Handler ()
		{
			if (cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ == null)
				cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_);
			return cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
		}

		static void n_OnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// AdError is a concrete bound class, so it is looked up directly as AdError and not
			// through an interface.
			global::Com.Facebook.Ads.AdError? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		static Delegate? cb_onLoggingImpression_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		static Delegate GetOnLoggingImpression_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onLoggingImpression_Lcom_facebook_ads_Ad_ == null)
				cb_onLoggingImpression_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoggingImpression_Lcom_facebook_ads_Ad_);
			return cb_onLoggingImpression_Lcom_facebook_ads_Ad_;
		}

		static void n_OnLoggingImpression_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLoggingImpression (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_onRewardServerFailed;
#pragma warning disable 0169
		static Delegate GetOnRewardServerFailedHandler ()
		{
			if (cb_onRewardServerFailed == null)
				cb_onRewardServerFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardServerFailed);
			return cb_onRewardServerFailed;
		}

		static void n_OnRewardServerFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardServerFailed ();
		}
#pragma warning restore 0169

		static Delegate? cb_onRewardServerSuccess;
#pragma warning disable 0169
		static Delegate GetOnRewardServerSuccessHandler ()
		{
			if (cb_onRewardServerSuccess == null)
				cb_onRewardServerSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardServerSuccess);
			return cb_onRewardServerSuccess;
		}

		static void n_OnRewardServerSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardServerSuccess ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Handle of the Java interface class
		/// com/facebook/ads/S2SRewardedInterstitialAdExtendedListener, taken from _members.
		/// Validate uses it for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Hides the base GetObject so callers get the result typed as this listener interface. The
		/// transfer argument decides whether the handle's reference is taken over or left alone.
		/// </summary>
		public static new global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IS2SRewardedInterstitialAdExtendedListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong type is rejected
		/// before any peer is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException naming the object's actual Java class and the expected
			// interface when the handle does not implement it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.S2SRewardedInterstitialAdExtendedListener"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference that this wrapper owns before the base class releases the
		/// object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset after it let Dispose run more than once without
			// deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// After Validate has checked the handle, the base constructor takes it with the given
		/// ownership, and the body then records the object's runtime class.
		/// </summary>
		public IS2SRewardedInterstitialAdExtendedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// It is promoted to a global reference so class_ref stays valid across threads and
			// later calls. The local reference is then deleted so local references do not pile up.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Describes the interface's Java class name and the managed type for the interop layer. It
		/// is static, so all invokers share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/S2SRewardedInterstitialAdExtendedListener", typeof (IS2SRewardedInterstitialAdExtendedListenerInvoker));

		/// <summary>
		/// Cached method ID, one per instance. Zero means not yet looked up, so the lookup runs on
		/// the first call only.
		/// </summary>
		IntPtr id_onRewardedInterstitialActivityDestroyed;
		public void OnRewardedInterstitialActivityDestroyed ()
		{
			if (id_onRewardedInterstitialActivityDestroyed == IntPtr.Zero)
				id_onRewardedInterstitialActivityDestroyed = JNIEnv.GetMethodID (class_ref, "onRewardedInterstitialActivityDestroyed", "()V");
			// Calls the Java method on the wrapped object; "()V" means no arguments and a void
			// return.
			JNIEnv.CallVoidMethod (Handle, id_onRewardedInterstitialActivityDestroyed);
		}

		IntPtr id_onRewardedInterstitialClosed;
		public void OnRewardedInterstitialClosed ()
		{
			if (id_onRewardedInterstitialClosed == IntPtr.Zero)
				id_onRewardedInterstitialClosed = JNIEnv.GetMethodID (class_ref, "onRewardedInterstitialClosed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRewardedInterstitialClosed);
		}

		IntPtr id_onRewardedInterstitialCompleted;
		public void OnRewardedInterstitialCompleted ()
		{
			if (id_onRewardedInterstitialCompleted == IntPtr.Zero)
				id_onRewardedInterstitialCompleted = JNIEnv.GetMethodID (class_ref, "onRewardedInterstitialCompleted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRewardedInterstitialCompleted);
		}

		IntPtr id_onAdClicked_Lcom_facebook_ads_Ad_;
		public unsafe void OnAdClicked (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onAdClicked_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onAdClicked_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lcom/facebook/ads/Ad;)V");
			// The argument array is allocated on the stack with exactly one slot per Java
			// parameter and lives only for this call.
			JValue* __args = stackalloc JValue [1];
			// A null ad is sent as a zero handle, which Java receives as null. Otherwise the IAd
			// is cast to Java.Lang.Object to reach its handle, so an IAd that is not a
			// Java.Lang.Object throws InvalidCastException.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onAdClicked_Lcom_facebook_ads_Ad_, __args);
		}

		IntPtr id_onAdLoaded_Lcom_facebook_ads_Ad_;
		public unsafe void OnAdLoaded (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onAdLoaded_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onAdLoaded_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onAdLoaded_Lcom_facebook_ads_Ad_, __args);
		}

		IntPtr id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
		public unsafe void OnError (global::Com.Facebook.Ads.IAd? p0, global::Com.Facebook.Ads.AdError? p1)
		{
			if (id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ == IntPtr.Zero)
				id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V");
			// Two slots are filled in the order of the descriptor: the ad first, then the error.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// AdError already derives from a type that has Handle, so no cast is needed. A null
			// error is sent as a zero handle.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_, __args);
		}

		IntPtr id_onLoggingImpression_Lcom_facebook_ads_Ad_;
		public unsafe void OnLoggingImpression (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onLoggingImpression_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onLoggingImpression_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onLoggingImpression", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onLoggingImpression_Lcom_facebook_ads_Ad_, __args);
		}

		IntPtr id_onRewardServerFailed;
		/// <summary>
		/// Same pattern as the other no-argument callbacks: the ID is looked up on first use and
		/// then used to call the void Java method on Handle.
		/// </summary>
		public void OnRewardServerFailed ()
		{
			if (id_onRewardServerFailed == IntPtr.Zero)
				id_onRewardServerFailed = JNIEnv.GetMethodID (class_ref, "onRewardServerFailed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRewardServerFailed);
		}

		IntPtr id_onRewardServerSuccess;
		public void OnRewardServerSuccess ()
		{
			if (id_onRewardServerSuccess == IntPtr.Zero)
				id_onRewardServerSuccess = JNIEnv.GetMethodID (class_ref, "onRewardServerSuccess", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRewardServerSuccess);
		}
	}
}
