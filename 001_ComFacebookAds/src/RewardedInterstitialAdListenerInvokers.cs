/*
 * Lets managed code call, through JNI, Java objects that implement the two rewarded-interstitial
 * listener interfaces, and routes calls from Java back into managed implementations. Each class
 * pairs every interface method with two paths. A managed-to-Java method looks up the Java method
 * ID on the instance's own class the first time it runs, caches it, and calls it on Handle. A
 * static n_ entry point receives a call from Java, resolves the JNI references to managed objects
 * and forwards the call. Each class holds one global class reference, created in its constructor
 * and released in Dispose, and all method ID lookups depend on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	/// <summary>
	/// Binds this class to the Java interface name. DoNotGenerateAcw keeps any Java-side wrapper
	/// class from being produced for it, because it only wraps Java objects that already exist.
	/// </summary>
	[Register ("com/facebook/ads/RewardedInterstitialAdExtendedListener", DoNotGenerateAcw=true)]
	internal class IRewardedInterstitialAdExtendedListenerInvoker : Java.Lang.Object, IRewardedInterstitialAdExtendedListener {
		/// <summary>
		/// Static, so every instance of this invoker shares it. Its peer type is the interface's
		/// class, which Validate checks handles against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/RewardedInterstitialAdExtendedListener", typeof (IRewardedInterstitialAdExtendedListenerInvoker));

		/// <summary>
		/// This is the interface's class, shared by all instances. It differs from class_ref, which
		/// is the concrete runtime class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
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
		/// Holds a global reference to the wrapped object's runtime class. It is set in the
		/// constructor, deleted in Dispose, and used by every GetMethodID call below. A method
		/// whose ID is not yet cached must therefore be called before Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so that callers get the result typed as the interface. The
		/// transfer argument decides whether the returned peer takes over the JNI reference.
		/// </summary>
		public static new IRewardedInterstitialAdExtendedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base(...) argument, before the base constructor sees the handle. A
		/// handle whose object does not implement the interface raises InvalidCastException, and
		/// the message carries the object's actual Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.facebook.ads.RewardedInterstitialAdExtendedListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only when one is held, then zeroes it, so a second
		/// Dispose skips the deletion. The base class then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which is valid only in the current JNI frame.
		/// Promoting it to a global reference lets later calls on other frames use it. The local
		/// reference is then deleted so it stops holding a slot in the local reference table.
		/// </summary>
		public IRewardedInterstitialAdExtendedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the delegate that lets Java reach
		/// n_OnRewardedInterstitialActivityDestroyed. It is shared by all instances and stays null
		/// until the handler is first requested.
		/// </summary>
		static Delegate cb_onRewardedInterstitialActivityDestroyed;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the same object on every later
		/// request. Keeping it in a static field keeps it referenced for as long as the type is
		/// loaded. The cast to _JniMarshal_PP_V matches the two-pointer, void signature of the n_
		/// method.
		/// </summary>
		static Delegate GetOnRewardedInterstitialActivityDestroyedHandler ()
		{
			if (cb_onRewardedInterstitialActivityDestroyed == null)
				cb_onRewardedInterstitialActivityDestroyed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardedInterstitialActivityDestroyed);
			return cb_onRewardedInterstitialActivityDestroyed;
		}

		/// <summary>
		/// Java-to-managed entry: jnienv is the calling thread's JNI environment, and native__this
		/// is the Java object being called. DoNotTransfer leaves the reference owned by the JNI
		/// caller, so the managed peer does not delete it.
		/// </summary>
		static void n_OnRewardedInterstitialActivityDestroyed (IntPtr jnienv, IntPtr native__this)
		{
			IRewardedInterstitialAdExtendedListener __this = Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardedInterstitialActivityDestroyed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the Java method ID. Zero means the lookup has not happened yet on
		/// this instance.
		/// </summary>
		IntPtr id_onRewardedInterstitialActivityDestroyed;
		/// <summary>
		/// Looks up "onRewardedInterstitialActivityDestroyed" with the JNI signature "()V" (no
		/// arguments, void return) on the first call only. Later calls reuse the cached ID and go
		/// straight to CallVoidMethod on the wrapped object.
		/// </summary>
		public void OnRewardedInterstitialActivityDestroyed ()
		{
			if (id_onRewardedInterstitialActivityDestroyed == IntPtr.Zero)
				id_onRewardedInterstitialActivityDestroyed = JNIEnv.GetMethodID (class_ref, "onRewardedInterstitialActivityDestroyed", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedInterstitialActivityDestroyed);
		}

		/// <summary>
		/// Same static caching scheme as above, here for the closed callback.
		/// </summary>
		static Delegate cb_onRewardedInterstitialClosed;
#pragma warning disable 0169
		static Delegate GetOnRewardedInterstitialClosedHandler ()
		{
			if (cb_onRewardedInterstitialClosed == null)
				cb_onRewardedInterstitialClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardedInterstitialClosed);
			return cb_onRewardedInterstitialClosed;
		}

		/// <summary>
		/// Converts only the receiver, because this callback carries no arguments.
		/// </summary>
		static void n_OnRewardedInterstitialClosed (IntPtr jnienv, IntPtr native__this)
		{
			IRewardedInterstitialAdExtendedListener __this = Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardedInterstitialClosed ();
		}
#pragma warning restore 0169

		IntPtr id_onRewardedInterstitialClosed;
		/// <summary>
		/// The lookup name and signature must match the Java interface exactly. A mismatch makes
		/// GetMethodID fail on the first call, not at construction.
		/// </summary>
		public void OnRewardedInterstitialClosed ()
		{
			if (id_onRewardedInterstitialClosed == IntPtr.Zero)
				id_onRewardedInterstitialClosed = JNIEnv.GetMethodID (class_ref, "onRewardedInterstitialClosed", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedInterstitialClosed);
		}

		static Delegate cb_onRewardedInterstitialCompleted;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same two-pointer marshal type as the other no-argument callbacks.
		/// </summary>
		static Delegate GetOnRewardedInterstitialCompletedHandler ()
		{
			if (cb_onRewardedInterstitialCompleted == null)
				cb_onRewardedInterstitialCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardedInterstitialCompleted);
			return cb_onRewardedInterstitialCompleted;
		}

		static void n_OnRewardedInterstitialCompleted (IntPtr jnienv, IntPtr native__this)
		{
			IRewardedInterstitialAdExtendedListener __this = Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardedInterstitialCompleted ();
		}
#pragma warning restore 0169

		IntPtr id_onRewardedInterstitialCompleted;
		/// <summary>
		/// Follows the same lazy-ID-then-call steps as OnRewardedInterstitialClosed.
		/// </summary>
		public void OnRewardedInterstitialCompleted ()
		{
			if (id_onRewardedInterstitialCompleted == IntPtr.Zero)
				id_onRewardedInterstitialCompleted = JNIEnv.GetMethodID (class_ref, "onRewardedInterstitialCompleted", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onRewardedInterstitialCompleted);
		}

		static Delegate cb_onAdClicked_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		/// <summary>
		/// Casts to _JniMarshal_PPL_V, whose third pointer carries the single Ad argument of
		/// n_OnAdClicked_Lcom_facebook_ads_Ad_.
		/// </summary>
		static Delegate GetOnAdClicked_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onAdClicked_Lcom_facebook_ads_Ad_ == null)
				cb_onAdClicked_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClicked_Lcom_facebook_ads_Ad_);
			return cb_onAdClicked_Lcom_facebook_ads_Ad_;
		}

		/// <summary>
		/// Resolves both the receiver and the Ad argument with DoNotTransfer, because both
		/// references belong to the Java caller's frame. The argument is declared nullable and
		/// passed on as received.
		/// </summary>
		static void n_OnAdClicked_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IRewardedInterstitialAdExtendedListener __this = Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdClicked (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdClicked_Lcom_facebook_ads_Ad_;
		/// <summary>
		/// The signature "(Lcom/facebook/ads/Ad;)V" selects the overload that takes one
		/// com.facebook.ads.Ad object and returns void.
		/// </summary>
		public unsafe void OnAdClicked (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onAdClicked_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onAdClicked_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lcom/facebook/ads/Ad;)V");
			// The argument array lives on the stack and is sized to the argument count, here 1. It
			// is valid only until this method returns, which is after the Java call completes.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onAdClicked_Lcom_facebook_ads_Ad_, __args);
		}

		static Delegate cb_onAdLoaded_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		static Delegate GetOnAdLoaded_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onAdLoaded_Lcom_facebook_ads_Ad_ == null)
				cb_onAdLoaded_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdLoaded_Lcom_facebook_ads_Ad_);
			return cb_onAdLoaded_Lcom_facebook_ads_Ad_;
		}

		/// <summary>
		/// Same conversion as n_OnAdClicked_Lcom_facebook_ads_Ad_, but it forwards to OnAdLoaded.
		/// </summary>
		static void n_OnAdLoaded_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IRewardedInterstitialAdExtendedListener __this = Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdLoaded (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdLoaded_Lcom_facebook_ads_Ad_;
		/// <summary>
		/// Identical call path to OnAdClicked, with only the Java method name differing.
		/// </summary>
		public unsafe void OnAdLoaded (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onAdLoaded_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onAdLoaded_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onAdLoaded_Lcom_facebook_ads_Ad_, __args);
		}

		static Delegate cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_V carries two reference arguments after the environment and receiver
		/// pointers, matching n_OnError's four parameters.
		/// </summary>
		static Delegate GetOnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_Handler ()
		{
			if (cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ == null)
				cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_);
			return cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
		}

		/// <summary>
		/// Converts the two arguments in signature order: the Ad first, then the AdError. AdError
		/// is resolved as the class type rather than an interface.
		/// </summary>
		static void n_OnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IRewardedInterstitialAdExtendedListener __this = Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.AdError? p1 = Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
		/// <summary>
		/// The signature lists Ad before AdError. Slot 0 and slot 1 of the argument array must
		/// follow that order, or Java receives each value in the wrong parameter.
		/// </summary>
		public unsafe void OnError (global::Com.Facebook.Ads.IAd? p0, global::Com.Facebook.Ads.AdError? p1)
		{
			if (id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ == IntPtr.Zero)
				id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V");
			// Two slots, one for each argument of onError.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_, __args);
		}

		static Delegate cb_onLoggingImpression_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the impression callback delegate, like the other handlers.
		/// </summary>
		static Delegate GetOnLoggingImpression_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onLoggingImpression_Lcom_facebook_ads_Ad_ == null)
				cb_onLoggingImpression_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoggingImpression_Lcom_facebook_ads_Ad_);
			return cb_onLoggingImpression_Lcom_facebook_ads_Ad_;
		}

		static void n_OnLoggingImpression_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IRewardedInterstitialAdExtendedListener __this = Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLoggingImpression (p0);
		}
#pragma warning restore 0169

		IntPtr id_onLoggingImpression_Lcom_facebook_ads_Ad_;
		/// <summary>
		/// Same one-argument path as OnAdClicked, for the impression-logging callback.
		/// </summary>
		public unsafe void OnLoggingImpression (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onLoggingImpression_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onLoggingImpression_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onLoggingImpression", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onLoggingImpression_Lcom_facebook_ads_Ad_, __args);
		}

	}

	/// <summary>
	/// Applies the same pattern to the base listener interface. It has six callbacks, the same as
	/// the extended invoker minus the activity-destroyed one. Here the delegate caches are declared
	/// nullable, and GetObject's result is declared nullable too.
	/// </summary>
	[global::Android.Runtime.Register("com/facebook/ads/RewardedInterstitialAdListener", DoNotGenerateAcw=true)]
	internal class IRewardedInterstitialAdListenerInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.IRewardedInterstitialAdListener {
		/// <summary>
		/// A separate static member set bound to the base interface name. Validate in this class
		/// therefore checks against that interface, not the extended one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/RewardedInterstitialAdListener", typeof (IRewardedInterstitialAdListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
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
		/// Same ownership rule as the extended invoker: the constructor creates it, Dispose deletes
		/// it, and method ID lookups need it to be non-zero.
		/// </summary>
		IntPtr class_ref;

		public static new IRewardedInterstitialAdListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRewardedInterstitialAdListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before the base constructor runs when the handle's object
		/// does not implement the base listener interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.facebook.ads.RewardedInterstitialAdListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing after deletion makes a repeated Dispose skip the DeleteGlobalRef call.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Converts the local class reference into a global one and frees the local one, as the
		/// extended invoker's constructor does.
		/// </summary>
		public IRewardedInterstitialAdListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onRewardedInterstitialClosed;
#pragma warning disable 0169
		/// <summary>
		/// On first use, wraps n_OnRewardedInterstitialClosed in a delegate that is cached for all
		/// instances of this class.
		/// </summary>
		static Delegate GetOnRewardedInterstitialClosedHandler ()
		{
			if (cb_onRewardedInterstitialClosed == null)
				cb_onRewardedInterstitialClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRewardedInterstitialClosed);
			return cb_onRewardedInterstitialClosed;
		}

		static void n_OnRewardedInterstitialClosed (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver is resolved without taking ownership of the caller's reference before
			// the call is forwarded.
			global::Com.Facebook.Ads.IRewardedInterstitialAdListener? __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IRewardedInterstitialAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardedInterstitialClosed ();
		}
#pragma warning restore 0169

		IntPtr id_onRewardedInterstitialClosed;
		/// <summary>
		/// Caches the method ID on the first call. Each invoker instance does its own lookup
		/// because the ID field is per instance.
		/// </summary>
		public void OnRewardedInterstitialClosed ()
		{
			if (id_onRewardedInterstitialClosed == IntPtr.Zero)
				id_onRewardedInterstitialClosed = JNIEnv.GetMethodID (class_ref, "onRewardedInterstitialClosed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRewardedInterstitialClosed);
		}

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
			global::Com.Facebook.Ads.IRewardedInterstitialAdListener? __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IRewardedInterstitialAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRewardedInterstitialCompleted ();
		}
#pragma warning restore 0169

		IntPtr id_onRewardedInterstitialCompleted;
		/// <summary>
		/// Uses the same lazy lookup with "()V" as OnRewardedInterstitialClosed.
		/// </summary>
		public void OnRewardedInterstitialCompleted ()
		{
			if (id_onRewardedInterstitialCompleted == IntPtr.Zero)
				id_onRewardedInterstitialCompleted = JNIEnv.GetMethodID (class_ref, "onRewardedInterstitialCompleted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRewardedInterstitialCompleted);
		}

		static Delegate? cb_onAdClicked_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		static Delegate GetOnAdClicked_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onAdClicked_Lcom_facebook_ads_Ad_ == null)
				cb_onAdClicked_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClicked_Lcom_facebook_ads_Ad_);
			return cb_onAdClicked_Lcom_facebook_ads_Ad_;
		}

		/// <summary>
		/// Both JNI references stay owned by the Java caller, and only managed peers are obtained
		/// for them.
		/// </summary>
		static void n_OnAdClicked_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.IRewardedInterstitialAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IRewardedInterstitialAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdClicked (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdClicked_Lcom_facebook_ads_Ad_;
		/// <summary>
		/// Packs the single Ad argument into a one-slot stack array matching
		/// "(Lcom/facebook/ads/Ad;)V".
		/// </summary>
		public unsafe void OnAdClicked (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onAdClicked_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onAdClicked_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAdClicked_Lcom_facebook_ads_Ad_, __args);
		}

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
			global::Com.Facebook.Ads.IRewardedInterstitialAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IRewardedInterstitialAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdLoaded (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdLoaded_Lcom_facebook_ads_Ad_;
		/// <summary>
		/// The onAdLoaded counterpart of OnAdClicked, taking the same single-argument path.
		/// </summary>
		public unsafe void OnAdLoaded (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onAdLoaded_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onAdLoaded_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAdLoaded_Lcom_facebook_ads_Ad_, __args);
		}

		static Delegate? cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_Handler ()
		{
			if (cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ == null)
				cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_);
			return cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
		}

		/// <summary>
		/// Resolves the Ad and then the AdError in the order of the Java signature before
		/// forwarding both.
		/// </summary>
		static void n_OnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.IRewardedInterstitialAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IRewardedInterstitialAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.AdError? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
		/// <summary>
		/// Argument slots 0 and 1 follow the Ad-then-AdError order of the signature string.
		/// </summary>
		public unsafe void OnError (global::Com.Facebook.Ads.IAd? p0, global::Com.Facebook.Ads.AdError? p1)
		{
			if (id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ == IntPtr.Zero)
				id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_, __args);
		}

		static Delegate? cb_onLoggingImpression_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		static Delegate GetOnLoggingImpression_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onLoggingImpression_Lcom_facebook_ads_Ad_ == null)
				cb_onLoggingImpression_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoggingImpression_Lcom_facebook_ads_Ad_);
			return cb_onLoggingImpression_Lcom_facebook_ads_Ad_;
		}

		/// <summary>
		/// The last callback of this interface. It resolves the receiver and Ad argument and
		/// forwards them to OnLoggingImpression.
		/// </summary>
		static void n_OnLoggingImpression_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.IRewardedInterstitialAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IRewardedInterstitialAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLoggingImpression (p0);
		}
#pragma warning restore 0169

		IntPtr id_onLoggingImpression_Lcom_facebook_ads_Ad_;
		/// <summary>
		/// Looks up "onLoggingImpression" once per instance, then passes the single Ad argument
		/// through a one-slot stack array.
		/// </summary>
		public unsafe void OnLoggingImpression (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onLoggingImpression_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onLoggingImpression_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onLoggingImpression", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onLoggingImpression_Lcom_facebook_ads_Ad_, __args);
		}

	}

}
