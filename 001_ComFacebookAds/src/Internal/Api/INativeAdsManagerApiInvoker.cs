/*
 * Wraps a Java object that implements the registered native-ads-manager interface so that managed
 * code can call it through JNI. The constructor checks that the handle is an instance of that
 * interface and keeps a global reference to the object's runtime class. Each managed member looks
 * up its Java method ID against that class on first use and invokes it on the object's handle. The
 * static n_ methods carry calls the other way: they resolve the managed peer from raw JNI handles,
 * convert arguments and forward to the interface member, and each Get...Handler method builds and
 * caches the delegate for one of them. Dispose releases the class reference before base disposal.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Api {
	/// <summary>
	/// Binds this class to the Java interface name; DoNotGenerateAcw means no Java callable wrapper
	/// is produced for it, so it only wraps existing Java objects.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/NativeAdsManagerApi", DoNotGenerateAcw=true)]
	internal class INativeAdsManagerApiInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi {

		/// <summary>
		/// Refers to the interface class held by the static peer members and is used only by
		/// Validate; it differs from class_ref, which is the runtime class of the wrapped instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Per-instance threshold, so calls resolve against the concrete Java class rather than the
		/// interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance: created in the constructor and deleted in
		/// Dispose; every method ID lookup below uses it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Ownership of the handle follows transfer, so callers decide whether the returned wrapper
		/// frees it.
		/// </summary>
		public static new global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, before any wrapper state exists, so a handle
		/// of the wrong type throws InvalidCastException naming its real class and no wrapper is
		/// created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.internal.api.NativeAdsManagerApi"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose skips the delete instead of
		/// releasing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

			/// <summary>
			/// GetObjectClass returns a local reference that is only valid in the current JNI
			/// frame, so it is promoted to a global reference for the wrapper's lifetime and the
			/// local one is freed at once.
			/// </summary>
			public INativeAdsManagerApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

		/// <summary>
		/// Static, so one delegate serves every instance.
		/// </summary>
		static Delegate cb_isLoaded;
#pragma warning disable 0169
		/// <summary>
		/// The first call wraps n_IsLoaded as an (env, this) to boolean callback; later calls
		/// return the cached delegate.
		/// </summary>
		static Delegate GetIsLoadedHandler ()
		{
			if (cb_isLoaded == null)
				cb_isLoaded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLoaded);
			return cb_isLoaded;
		}

		/// <summary>
		/// Called from Java with raw pointers; DoNotTransfer leaves ownership of native__this with
		/// the caller.
		/// </summary>
		static bool n_IsLoaded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLoaded;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means not yet looked up; the first read fetches isLoaded with descriptor ()Z, and
		/// later reads reuse the ID.
		/// </summary>
		IntPtr id_isLoaded;
		public unsafe bool IsLoaded {
			get {
				if (id_isLoaded == IntPtr.Zero)
					id_isLoaded = JNIEnv.GetMethodID (class_ref, "isLoaded", "()Z");
				// Dispatches virtually on the Java object, so the implementing class's override
				// runs.
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isLoaded);
			}
		}

		static Delegate cb_getUniqueNativeAdCount;
#pragma warning disable 0169
		static Delegate GetGetUniqueNativeAdCountHandler ()
		{
			if (cb_getUniqueNativeAdCount == null)
				cb_getUniqueNativeAdCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUniqueNativeAdCount);
			return cb_getUniqueNativeAdCount;
		}

		static int n_GetUniqueNativeAdCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UniqueNativeAdCount;
		}
#pragma warning restore 0169

		IntPtr id_getUniqueNativeAdCount;
		public unsafe int UniqueNativeAdCount {
			get {
				if (id_getUniqueNativeAdCount == IntPtr.Zero)
					id_getUniqueNativeAdCount = JNIEnv.GetMethodID (class_ref, "getUniqueNativeAdCount", "()I");
				return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getUniqueNativeAdCount);
			}
		}

		static Delegate cb_disableAutoRefresh;
#pragma warning disable 0169
		static Delegate GetDisableAutoRefreshHandler ()
		{
			if (cb_disableAutoRefresh == null)
				cb_disableAutoRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableAutoRefresh);
			return cb_disableAutoRefresh;
		}

		/// <summary>
		/// Void forwarder: nothing is marshalled back to Java.
		/// </summary>
		static void n_DisableAutoRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableAutoRefresh ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached separately per instance, because it is resolved against this instance's
		/// class_ref.
		/// </summary>
		IntPtr id_disableAutoRefresh;
		public unsafe void DisableAutoRefresh ()
		{
			if (id_disableAutoRefresh == IntPtr.Zero)
				id_disableAutoRefresh = JNIEnv.GetMethodID (class_ref, "disableAutoRefresh", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_disableAutoRefresh);
		}

		static Delegate cb_loadAds;
#pragma warning disable 0169
		static Delegate GetLoadAdsHandler ()
		{
			if (cb_loadAds == null)
				cb_loadAds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadAds);
			return cb_loadAds;
		}

		static void n_LoadAds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadAds ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Distinct from the overload's ID below because the descriptors ()V and (MediaCacheFlag)V
		/// name different Java methods.
		/// </summary>
		IntPtr id_loadAds;
		public unsafe void LoadAds ()
		{
			if (id_loadAds == IntPtr.Zero)
				id_loadAds = JNIEnv.GetMethodID (class_ref, "loadAds", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_loadAds);
		}

		static Delegate cb_loadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_;
#pragma warning disable 0169
		static Delegate GetLoadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_Handler ()
		{
			if (cb_loadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_ == null)
				cb_loadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LoadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_);
			return cb_loadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_;
		}

		/// <summary>
		/// The flag argument is wrapped without taking ownership, since Java still holds that
		/// reference.
		/// </summary>
		static void n_LoadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdBase.MediaCacheFlag p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdBase.MediaCacheFlag> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadAds (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor selects the MediaCacheFlag overload of loadAds; the ID field keeps the
		/// two overloads' IDs apart.
		/// </summary>
		IntPtr id_loadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_;
		public unsafe void LoadAds (global::Com.Facebook.Ads.NativeAdBase.MediaCacheFlag p0)
		{
			if (id_loadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_ == IntPtr.Zero)
				id_loadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_ = JNIEnv.GetMethodID (class_ref, "loadAds", "(Lcom/facebook/ads/NativeAdBase$MediaCacheFlag;)V");
			// One stack-allocated JValue holds the argument only for the length of this call;
			// JValue(p0) passes the flag's Java handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_loadAds_Lcom_facebook_ads_NativeAdBase_MediaCacheFlag_, __args);
		}

		static Delegate cb_nextNativeAd;
#pragma warning disable 0169
		static Delegate GetNextNativeAdHandler ()
		{
			if (cb_nextNativeAd == null)
				cb_nextNativeAd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NextNativeAd);
			return cb_nextNativeAd;
		}

		static IntPtr n_NextNativeAd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed result into a JNI local reference that Java
			// receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.NextNativeAd ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor's return type ()Lcom/facebook/ads/NativeAd; must match the Java method
		/// exactly, or the lookup fails.
		/// </summary>
		IntPtr id_nextNativeAd;
		public unsafe global::Com.Facebook.Ads.NativeAd NextNativeAd ()
		{
			if (id_nextNativeAd == IntPtr.Zero)
				id_nextNativeAd = JNIEnv.GetMethodID (class_ref, "nextNativeAd", "()Lcom/facebook/ads/NativeAd;");
			// TransferLocalRef hands the returned local reference to the managed wrapper, which
			// then owns and frees it.
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAd> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_nextNativeAd), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setExtraHints_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetExtraHints_Ljava_lang_String_Handler ()
		{
			if (cb_setExtraHints_Ljava_lang_String_ == null)
				cb_setExtraHints_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExtraHints_Ljava_lang_String_);
			return cb_setExtraHints_Ljava_lang_String_;
		}

		static void n_SetExtraHints_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; the Java reference stays owned by the
			// caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetExtraHints (p0);
		}
#pragma warning restore 0169

		IntPtr id_setExtraHints_Ljava_lang_String_;
		public unsafe void SetExtraHints (string p0)
		{
			if (id_setExtraHints_Ljava_lang_String_ == IntPtr.Zero)
				id_setExtraHints_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExtraHints", "(Ljava/lang/String;)V");
			// NewString creates a local reference; it is deleted right after the call, once Java
			// has received it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setExtraHints_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_setListener_Lcom_facebook_ads_NativeAdsManager_Listener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_facebook_ads_NativeAdsManager_Listener_Handler ()
		{
			if (cb_setListener_Lcom_facebook_ads_NativeAdsManager_Listener_ == null)
				cb_setListener_Lcom_facebook_ads_NativeAdsManager_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_facebook_ads_NativeAdsManager_Listener_);
			return cb_setListener_Lcom_facebook_ads_NativeAdsManager_Listener_;
		}

		static void n_SetListener_Lcom_facebook_ads_NativeAdsManager_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java listener reference without taking ownership.
			global::Com.Facebook.Ads.NativeAdsManager.IListener p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdsManager.IListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_setListener_Lcom_facebook_ads_NativeAdsManager_Listener_;
		public unsafe void SetListener (global::Com.Facebook.Ads.NativeAdsManager.IListener p0)
		{
			if (id_setListener_Lcom_facebook_ads_NativeAdsManager_Listener_ == IntPtr.Zero)
				id_setListener_Lcom_facebook_ads_NativeAdsManager_Listener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/facebook/ads/NativeAdsManager$Listener;)V");
			// The listener is passed by its Java handle through a single-slot argument array.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setListener_Lcom_facebook_ads_NativeAdsManager_Listener_, __args);
		}

		/// <summary>
		/// Static peer members naming the Java interface; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/NativeAdsManagerApi", typeof (INativeAdsManagerApiInvoker));
	}
}
