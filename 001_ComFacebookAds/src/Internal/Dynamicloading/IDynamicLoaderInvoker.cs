/*
 * Lets managed code drive a Java object that implements the DynamicLoader interface, and lets Java
 * call back into a managed IDynamicLoader implementation. The constructor checks the handle
 * against the interface class, then keeps a global reference to the object's own runtime class.
 * Each public member resolves its Java method ID against that class the first time it runs, packs
 * its arguments into a stack-allocated JValue block, calls through JNIEnv and wraps the returned
 * local reference as a managed peer. The static n_ methods work the other way: they turn raw
 * handles into managed objects, call the interface member, and hand a new local reference back to
 * Java. Dispose releases the class reference, so member calls must come before disposal.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Dynamicloading {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']"
	[Register ("com/facebook/ads/internal/dynamicloading/DynamicLoader", DoNotGenerateAcw=true)]
	internal class IDynamicLoaderInvoker : global::Java.Lang.Object, IDynamicLoader {
		/// <summary>
		/// Pairs the Java type name with this managed type. java_class_ref, ThresholdType and
		/// JniPeerMembers all read from this one static instance, so every invoker object shares
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/dynamicloading/DynamicLoader", typeof (IDynamicLoaderInvoker));

		/// <summary>
		/// Handle of the interface class itself, which Validate uses for its instance-of test. It
		/// is not the same as class_ref, which holds the concrete class of each wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, created in the
		/// constructor and deleted in Dispose. It has to be global because a local reference stops
		/// being valid once the native frame that created it returns, and later calls look up
		/// method IDs against this value.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reports the concrete Java class held in class_ref rather than the interface class, so it
		/// follows whatever implementation the handle points to. It reads zero after Dispose.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members, which is this invoker type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Cached Java method IDs, one per Java overload. Each stays zero until its member is first
		/// called and is then filled by GetMethodID against class_ref. Because these are instance
		/// fields, every new invoker repeats the lookups. No lock guards them, so several threads
		/// making a first call at once may each do the lookup.
		/// </summary>
		IntPtr id_getInitApi;
		IntPtr id_createAdCompanionViewApi;
		/// <summary>
		/// The two createAdOptionsView IDs share a Java method name and differ only in their
		/// descriptors. This one takes four objects; the next one inserts an Orientation and an int
		/// before the AdOptionsView. Swapping the fields between the two members would give the
		/// Java method an argument block of the wrong length.
		/// </summary>
		IntPtr id_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_;
		IntPtr id_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_;
		IntPtr id_createAdSettingsApi;
		IntPtr id_createAdSizeApi_I;
		/// <summary>
		/// Two createAdViewApi overloads: the first takes an AdSize object in third place, the
		/// second takes a second String there. Each needs its own ID because the descriptor is part
		/// of the lookup.
		/// </summary>
		IntPtr id_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_;
		IntPtr id_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_;
		IntPtr id_createAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_;
		IntPtr id_createAudienceNetworkAdsApi;
		IntPtr id_createBidderTokenProviderApi;
		IntPtr id_createDefaultMediaViewVideoRendererApi;
		IntPtr id_createInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_;
		IntPtr id_createMediaViewApi;
		IntPtr id_createMediaViewVideoRendererApi;
		/// <summary>
		/// createNativeAdApi exists with two and with three parameters, the longer one adding a
		/// NativeAdBase first. The two createNativeAdBaseApi IDs below likewise cover a
		/// Context-and-String form and a single-NativeAdBaseApi form. Each overload keeps a
		/// separate ID.
		/// </summary>
		IntPtr id_createNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		IntPtr id_createNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		IntPtr id_createNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_;
		IntPtr id_createNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		IntPtr id_createNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_createNativeAdImageApi_Lorg_json_JSONObject_;
		IntPtr id_createNativeAdLayoutApi;
		IntPtr id_createNativeAdRatingApi_Lorg_json_JSONObject_;
		IntPtr id_createNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I;
		IntPtr id_createNativeAdViewApi;
		IntPtr id_createNativeAdViewAttributesApi;
		IntPtr id_createNativeAdViewTypeApi_I;
		IntPtr id_createNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I;
		IntPtr id_createNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		IntPtr id_createNativeBannerAdViewApi;
		IntPtr id_createNativeComponentTagApi;
		IntPtr id_createRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_;
		IntPtr id_createRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_;
		IntPtr id_maybeInitInternally_Landroid_content_Context_;


		/// <summary>
		/// Hands the shared _members to the base class, so runtime peer handling for this object
		/// uses the same type mapping as Validate and ThresholdType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps an existing handle as an IDynamicLoader. The transfer value decides whether the
		/// wrapper takes over the caller's reference or leaves it with the caller. It hides the
		/// base GetObject so callers get the interface type directly.
		/// </summary>
		public static new IDynamicLoader GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDynamicLoader> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any instance state exists. A handle whose
		/// object does not implement the interface therefore fails with InvalidCastException, and
		/// no peer or class_ref is ever created. The message names the object's actual Java class
		/// next to the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any implementing class, not only an exact match, so every
			// implementation of the interface passes the check.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.internal.dynamicloading.DynamicLoader"));
			return handle;
		}

		/// <summary>
		/// Releases the per-instance global class reference before the base class releases the
		/// object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check, together with the reset below, makes a second Dispose skip class_ref
			// instead of deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first through the base call, and only after that is Handle used to read
		/// the object's class.
		/// </summary>
		public IDynamicLoaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
				// GetObjectClass returns a local reference to the concrete class of the wrapped
				// object, such as an implementing class, not the interface.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoting the reference to global keeps the class valid after the constructor's
				// native frame ends. Every later GetMethodID call in this type depends on it.
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local copy is not needed once the global one exists. Deleting it stops the
				// JNI local reference table from growing by one entry for each constructed
				// invoker.
				JNIEnv.DeleteLocalRef (local_ref);
		}



		/// <summary>
		/// Cached callback delegate for getInitApi. It is static, so one delegate serves every
		/// instance. Like the other cb_ fields, it stays null until its getter is first asked for
		/// it.
		/// </summary>
		static Delegate cb_getInitApi;
		/// <summary>
		/// Returns the delegate that lets Java invoke n_GetInitApi, creating it on first request.
		/// The Func has three IntPtr types (the JNIEnv pointer, the receiver handle and the
		/// returned handle) because the Java method takes no arguments.
		/// </summary>
		static Delegate GetGetInitApiHandler ()
		{
			// There is no lock here. Two threads arriving together may both create a delegate and
			// the later assignment wins, but every delegate wraps the same n_GetInitApi.
			if (cb_getInitApi == null)
				cb_getInitApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInitApi);
			return cb_getInitApi;
		}

		/// <summary>
		/// Entry point used when Java calls getInitApi on an object whose implementation is
		/// managed.
		/// </summary>
		static IntPtr n_GetInitApi (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming receiver reference owned by the Java caller. The
			// lookup returns the managed object tied to that handle.
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property and converts the result into a new local reference, which
			// Java receives as the native method's return value.
			return JNIEnv.ToLocalJniHandle (__this.InitApi);
		}

		/// <summary>
		/// The Java getter getInitApi appears here as a read-only property. Each read makes a fresh
		/// Java call; the result is not cached in this class.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.IInitApi InitApi {
			get {
				// The first read resolves the ID. The descriptor declares no arguments and an
				// InitApi return type, and the lookup fails if the Java class has no method with
				// exactly that name and descriptor.
				if (id_getInitApi == IntPtr.Zero)
					id_getInitApi = JNIEnv.GetMethodID (class_ref, "getInitApi", "()Lcom/facebook/ads/internal/api/InitApi;");
				// CallObjectMethod returns a local reference. TransferLocalRef gives the wrapper
				// ownership of it, which is why nothing here deletes it explicitly.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IInitApi> (JNIEnv.CallObjectMethod (Handle, id_getInitApi), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for createAdCompanionViewApi. It follows the same lazy, lock-free pattern
		/// as the getInitApi pair.
		/// </summary>
		static Delegate cb_createAdCompanionViewApi;
		static Delegate GetCreateAdCompanionViewApiHandler ()
		{
			if (cb_createAdCompanionViewApi == null)
				cb_createAdCompanionViewApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateAdCompanionViewApi);
			return cb_createAdCompanionViewApi;
		}

		/// <summary>
		/// Works like n_GetInitApi, except that it invokes a method instead of reading a property.
		/// </summary>
		static IntPtr n_CreateAdCompanionViewApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAdCompanionViewApi ());
		}

		/// <summary>
		/// This is a no-argument call, so no JValue block is built and the argument-free form of
		/// CallObjectMethod is used.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.IAdCompanionViewApi CreateAdCompanionViewApi ()
		{
			if (id_createAdCompanionViewApi == IntPtr.Zero)
				id_createAdCompanionViewApi = JNIEnv.GetMethodID (class_ref, "createAdCompanionViewApi", "()Lcom/facebook/ads/internal/api/AdCompanionViewApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdCompanionViewApi> (JNIEnv.CallObjectMethod (Handle, id_createAdCompanionViewApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for the four-argument createAdOptionsView overload.
		/// </summary>
		static Delegate cb_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_;
		static Delegate GetCreateAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Handler ()
		{
			// The Func has seven IntPtr types: JNIEnv, receiver, four object arguments and the
			// returned handle. The count and order must match the native method's parameters, or
			// the callback reads its arguments from the wrong positions.
			if (cb_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_ == null)
				cb_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_);
			return cb_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_;
		}

		/// <summary>
		/// Java-to-managed direction. Each raw argument handle is wrapped as its managed type
		/// before the interface method runs.
		/// </summary>
		static IntPtr n_CreateAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Every argument uses DoNotTransfer because the Java caller still owns these
			// references for the duration of the call. Taking ownership here would release
			// references the caller expects to stay valid.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdBase p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdBase> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdLayout p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdLayout> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.AdOptionsView p3 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdOptionsView> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference produced by ToLocalJniHandle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateAdOptionsView (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Managed-to-Java direction for the four-argument overload. It is unsafe because the
		/// argument block is stack memory addressed through a pointer.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IAdOptionsViewApi CreateAdOptionsView (global::Android.Content.Context p0, global::Com.Facebook.Ads.NativeAdBase p1, global::Com.Facebook.Ads.NativeAdLayout p2, global::Com.Facebook.Ads.AdOptionsView p3)
		{
			// Looks up the four-object descriptor against class_ref. The ID then stays cached in
			// its field for later calls on this instance.
			if (id_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_ == IntPtr.Zero)
				id_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_ = JNIEnv.GetMethodID (class_ref, "createAdOptionsView", "(Landroid/content/Context;Lcom/facebook/ads/NativeAdBase;Lcom/facebook/ads/NativeAdLayout;Lcom/facebook/ads/AdOptionsView;)Lcom/facebook/ads/internal/api/AdOptionsViewApi;");
			// Four slots, one per Java parameter, in descriptor order. stackalloc memory lasts
			// until this method returns, which is longer than the synchronous Java call below.
			JValue* __args = stackalloc JValue [4];
			// A null managed argument becomes IntPtr.Zero, which Java receives as null. Otherwise
			// the peer's existing handle is passed as is, with no new reference created.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The returned local reference goes to GetObject with TransferLocalRef, so the wrapper
			// owns it. The method then returns that wrapper unchanged.
			global::Com.Facebook.Ads.Internal.Api.IAdOptionsViewApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdOptionsViewApi> (JNIEnv.CallObjectMethod  (Handle, id_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback cache for the six-parameter createAdOptionsView overload.
		/// </summary>
		static Delegate cb_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_;
		static Delegate GetCreateAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_Handler ()
		{
			if (cb_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_ == null)
				cb_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_CreateAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_);
			return cb_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_;
		}

		/// <summary>
		/// Receives the six Java arguments in descriptor order, with the int at index four arriving
		/// as a plain value.
		/// </summary>
		static IntPtr n_CreateAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdBase p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdBase> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdLayout p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdLayout> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Orientation arrives as a Java object handle and is wrapped like the other object
			// arguments. Only p4, the primitive, skips wrapping.
			global::Com.Facebook.Ads.AdOptionsView.Orientation p3 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdOptionsView.Orientation> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.AdOptionsView p5 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdOptionsView> (native_p5, JniHandleOwnership.DoNotTransfer);
			// The order p0 through p5 must match the managed overload, which matches the Java
			// parameter order.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateAdOptionsView (p0, p1, p2, p3, p4, p5));
			return __ret;
		}

		/// <summary>
		/// Uses the same marshaling as the four-argument overload, with two extra slots: the
		/// Orientation object and an int.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IAdOptionsViewApi CreateAdOptionsView (global::Android.Content.Context p0, global::Com.Facebook.Ads.NativeAdBase p1, global::Com.Facebook.Ads.NativeAdLayout p2, global::Com.Facebook.Ads.AdOptionsView.Orientation p3, int p4, global::Com.Facebook.Ads.AdOptionsView p5)
		{
			// The $ in the descriptor is the JNI form for naming the nested class
			// AdOptionsView$Orientation.
			if (id_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_ == IntPtr.Zero)
				id_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_ = JNIEnv.GetMethodID (class_ref, "createAdOptionsView", "(Landroid/content/Context;Lcom/facebook/ads/NativeAdBase;Lcom/facebook/ads/NativeAdLayout;Lcom/facebook/ads/AdOptionsView$Orientation;ILcom/facebook/ads/AdOptionsView;)Lcom/facebook/ads/internal/api/AdOptionsViewApi;");
			// Six slots in the order Context, NativeAdBase, NativeAdLayout, Orientation, int,
			// AdOptionsView.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The int goes in by value, with no handle or null check. For p4 = 3, the value 3 is
			// stored directly in the JValue's int member.
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			// As in the shorter overload, ownership of the returned local reference passes to the
			// wrapper.
			global::Com.Facebook.Ads.Internal.Api.IAdOptionsViewApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdOptionsViewApi> (JNIEnv.CallObjectMethod  (Handle, id_createAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback cache for createAdSettingsApi. It has the same zero-argument shape as the
		/// companion view pair.
		/// </summary>
		static Delegate cb_createAdSettingsApi;
		static Delegate GetCreateAdSettingsApiHandler ()
		{
			if (cb_createAdSettingsApi == null)
				cb_createAdSettingsApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateAdSettingsApi);
			return cb_createAdSettingsApi;
		}

		static IntPtr n_CreateAdSettingsApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAdSettingsApi ());
		}

		/// <summary>
		/// A zero-argument call that returns an AdSettingsApi wrapper. Like the others, it resolves
		/// its ID on first use and reuses it afterwards.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.IAdSettingsApi CreateAdSettingsApi ()
		{
			if (id_createAdSettingsApi == IntPtr.Zero)
				id_createAdSettingsApi = JNIEnv.GetMethodID (class_ref, "createAdSettingsApi", "()Lcom/facebook/ads/internal/api/AdSettingsApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdSettingsApi> (JNIEnv.CallObjectMethod (Handle, id_createAdSettingsApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for createAdSizeApi. This and createNativeAdViewTypeApi are the two members
		/// whose only argument is an int.
		/// </summary>
		static Delegate cb_createAdSizeApi_I;
		static Delegate GetCreateAdSizeApi_IHandler ()
		{
			// In Func<IntPtr, IntPtr, int, IntPtr>, the int sits between the receiver and the
			// return type because Java passes the primitive by value.
			if (cb_createAdSizeApi_I == null)
				cb_createAdSizeApi_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CreateAdSizeApi_I);
			return cb_createAdSizeApi_I;
		}

		/// <summary>
		/// The int p0 is forwarded unchanged, since no handle conversion applies to a primitive.
		/// </summary>
		static IntPtr n_CreateAdSizeApi_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAdSizeApi (p0));
		}

		/// <summary>
		/// Uses a single slot holding the int. For p0 = 50, the Java method receives 50 directly.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IAdSizeApi CreateAdSizeApi (int p0)
		{
			if (id_createAdSizeApi_I == IntPtr.Zero)
				id_createAdSizeApi_I = JNIEnv.GetMethodID (class_ref, "createAdSizeApi", "(I)Lcom/facebook/ads/internal/api/AdSizeApi;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdSizeApi> (JNIEnv.CallObjectMethod  (Handle, id_createAdSizeApi_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for the createAdViewApi overload that takes an AdSize object.
		/// </summary>
		static Delegate cb_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_;
		static Delegate GetCreateAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_Handler ()
		{
			if (cb_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ == null)
				cb_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_);
			return cb_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_;
		}

		/// <summary>
		/// The String argument becomes a .NET string through GetString; the other object arguments
		/// become peers.
		/// </summary>
		static IntPtr n_CreateAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer here means the Java caller keeps ownership of its string reference.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.AdSize p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.IAdViewParentApi p3 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdViewParentApi> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.AdView p4 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdView> (native_p4, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateAdViewApi (p0, p1, p2, p3, p4));
			return __ret;
		}

		/// <summary>
		/// A string argument needs a new Java string on each call, which this method creates and
		/// frees itself. Object arguments pass their existing handles.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IAdViewApi CreateAdViewApi (global::Android.Content.Context p0, string p1, global::Com.Facebook.Ads.AdSize p2, global::Com.Facebook.Ads.Internal.Api.IAdViewParentApi p3, global::Com.Facebook.Ads.AdView p4)
		{
			if (id_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ == IntPtr.Zero)
				id_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ = JNIEnv.GetMethodID (class_ref, "createAdViewApi", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/AdSize;Lcom/facebook/ads/internal/api/AdViewParentApi;Lcom/facebook/ads/AdView;)Lcom/facebook/ads/internal/api/AdViewApi;");
			// NewString creates a local reference that this method owns. It is created before the
			// argument block so its handle can be placed in slot 1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Slot 1 holds the new string handle, matching the String in second place in the
			// descriptor.
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			// The Java call and the wrapping of its result both finish before the string reference
			// is deleted below, so Java never works with a freed reference.
			global::Com.Facebook.Ads.Internal.Api.IAdViewApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdViewApi> (JNIEnv.CallObjectMethod  (Handle, id_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_, __args), JniHandleOwnership.TransferLocalRef);
			// Frees the string's local reference once the call is done, so repeated calls within
			// one native frame do not pile up local references.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Callback for the createAdViewApi overload that takes a second String instead of an
		/// AdSize.
		/// </summary>
		static Delegate cb_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_;
		static Delegate GetCreateAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_Handler ()
		{
			if (cb_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ == null)
				cb_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_);
			return cb_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_;
		}

		/// <summary>
		/// Both string arguments go through GetString. The Func shape matches the AdSize overload,
		/// because every argument at the JNI level is a handle.
		/// </summary>
		static IntPtr n_CreateAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.IAdViewParentApi p3 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdViewParentApi> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.AdView p4 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdView> (native_p4, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateAdViewApi (p0, p1, p2, p3, p4));
			return __ret;
		}

		/// <summary>
		/// Two strings mean two local references, both created before the call and both deleted
		/// after it.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IAdViewApi CreateAdViewApi (global::Android.Content.Context p0, string p1, string p2, global::Com.Facebook.Ads.Internal.Api.IAdViewParentApi p3, global::Com.Facebook.Ads.AdView p4)
		{
			if (id_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ == IntPtr.Zero)
				id_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_ = JNIEnv.GetMethodID (class_ref, "createAdViewApi", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/facebook/ads/internal/api/AdViewParentApi;Lcom/facebook/ads/AdView;)Lcom/facebook/ads/internal/api/AdViewApi;");
			// Created in argument order, p1 then p2, and placed in slots 1 and 2.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			global::Com.Facebook.Ads.Internal.Api.IAdViewApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAdViewApi> (JNIEnv.CallObjectMethod  (Handle, id_createAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_, __args), JniHandleOwnership.TransferLocalRef);
			// Each of the two string references is freed once, after the result has been wrapped.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Callback for createAudienceNetworkActivity. It takes an activity and an existing
		/// AudienceNetworkActivityApi and returns another value of that api type.
		/// </summary>
		static Delegate cb_createAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_;
		static Delegate GetCreateAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_Handler ()
		{
			if (cb_createAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_ == null)
				cb_createAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_);
			return cb_createAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_;
		}

		/// <summary>
		/// Both arguments are Java objects, wrapped without taking ownership.
		/// </summary>
		static IntPtr n_CreateAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.AudienceNetworkActivity p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApi p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApi> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateAudienceNetworkActivity (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Two object slots and no strings, so nothing has to be freed after the call.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApi CreateAudienceNetworkActivity (global::Com.Facebook.Ads.AudienceNetworkActivity p0, global::Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApi p1)
		{
			if (id_createAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_ == IntPtr.Zero)
				id_createAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_ = JNIEnv.GetMethodID (class_ref, "createAudienceNetworkActivity", "(Lcom/facebook/ads/AudienceNetworkActivity;Lcom/facebook/ads/internal/api/AudienceNetworkActivityApi;)Lcom/facebook/ads/internal/api/AudienceNetworkActivityApi;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApi> (JNIEnv.CallObjectMethod  (Handle, id_createAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback cache for the no-argument createAudienceNetworkAdsApi.
		/// </summary>
		static Delegate cb_createAudienceNetworkAdsApi;
		static Delegate GetCreateAudienceNetworkAdsApiHandler ()
		{
			if (cb_createAudienceNetworkAdsApi == null)
				cb_createAudienceNetworkAdsApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateAudienceNetworkAdsApi);
			return cb_createAudienceNetworkAdsApi;
		}

		static IntPtr n_CreateAudienceNetworkAdsApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAudienceNetworkAdsApi ());
		}

		/// <summary>
		/// Returns an AudienceNetworkAdsApi wrapper from a no-argument Java call, resolving the ID
		/// on first use.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.IAudienceNetworkAdsApi CreateAudienceNetworkAdsApi ()
		{
			if (id_createAudienceNetworkAdsApi == IntPtr.Zero)
				id_createAudienceNetworkAdsApi = JNIEnv.GetMethodID (class_ref, "createAudienceNetworkAdsApi", "()Lcom/facebook/ads/internal/api/AudienceNetworkAdsApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IAudienceNetworkAdsApi> (JNIEnv.CallObjectMethod (Handle, id_createAudienceNetworkAdsApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for createBidderTokenProviderApi, using the same no-argument pattern.
		/// </summary>
		static Delegate cb_createBidderTokenProviderApi;
		static Delegate GetCreateBidderTokenProviderApiHandler ()
		{
			if (cb_createBidderTokenProviderApi == null)
				cb_createBidderTokenProviderApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateBidderTokenProviderApi);
			return cb_createBidderTokenProviderApi;
		}

		static IntPtr n_CreateBidderTokenProviderApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateBidderTokenProviderApi ());
		}

		/// <summary>
		/// Follows the same lazy ID lookup and CallObjectMethod sequence, returning a
		/// BidderTokenProviderApi wrapper.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.IBidderTokenProviderApi CreateBidderTokenProviderApi ()
		{
			if (id_createBidderTokenProviderApi == IntPtr.Zero)
				id_createBidderTokenProviderApi = JNIEnv.GetMethodID (class_ref, "createBidderTokenProviderApi", "()Lcom/facebook/ads/internal/api/BidderTokenProviderApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IBidderTokenProviderApi> (JNIEnv.CallObjectMethod (Handle, id_createBidderTokenProviderApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for createDefaultMediaViewVideoRendererApi.
		/// </summary>
		static Delegate cb_createDefaultMediaViewVideoRendererApi;
		static Delegate GetCreateDefaultMediaViewVideoRendererApiHandler ()
		{
			if (cb_createDefaultMediaViewVideoRendererApi == null)
				cb_createDefaultMediaViewVideoRendererApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateDefaultMediaViewVideoRendererApi);
			return cb_createDefaultMediaViewVideoRendererApi;
		}

		static IntPtr n_CreateDefaultMediaViewVideoRendererApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateDefaultMediaViewVideoRendererApi ());
		}

		/// <summary>
		/// A no-argument call whose result is wrapped as IDefaultMediaViewVideoRendererApi.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.IDefaultMediaViewVideoRendererApi CreateDefaultMediaViewVideoRendererApi ()
		{
			if (id_createDefaultMediaViewVideoRendererApi == IntPtr.Zero)
				id_createDefaultMediaViewVideoRendererApi = JNIEnv.GetMethodID (class_ref, "createDefaultMediaViewVideoRendererApi", "()Lcom/facebook/ads/internal/api/DefaultMediaViewVideoRendererApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IDefaultMediaViewVideoRendererApi> (JNIEnv.CallObjectMethod (Handle, id_createDefaultMediaViewVideoRendererApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for createInterstitialAd. Its Func has six IntPtr types: JNIEnv,
		/// receiver, three arguments and the returned handle.
		/// </summary>
		static Delegate cb_createInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_;
		static Delegate GetCreateInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_Handler ()
		{
			if (cb_createInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_ == null)
				cb_createInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_);
			return cb_createInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_;
		}

		/// <summary>
		/// The arguments are Context, String and InterstitialAd. The middle one becomes a .NET
		/// string and the other two become peers.
		/// </summary>
		static IntPtr n_CreateInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.InterstitialAd p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.InterstitialAd> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateInterstitialAd (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// One string argument, so one local reference is created and freed around the call.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IInterstitialAdApi CreateInterstitialAd (global::Android.Content.Context p0, string p1, global::Com.Facebook.Ads.InterstitialAd p2)
		{
			if (id_createInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_ == IntPtr.Zero)
				id_createInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_ = JNIEnv.GetMethodID (class_ref, "createInterstitialAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/InterstitialAd;)Lcom/facebook/ads/internal/api/InterstitialAdApi;");
			// Created before the argument block so that slot 1 can hold it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			global::Com.Facebook.Ads.Internal.Api.IInterstitialAdApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IInterstitialAdApi> (JNIEnv.CallObjectMethod  (Handle, id_createInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_, __args), JniHandleOwnership.TransferLocalRef);
			// Freed only after the result has been wrapped.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Callback cache for createMediaViewApi.
		/// </summary>
		static Delegate cb_createMediaViewApi;
		static Delegate GetCreateMediaViewApiHandler ()
		{
			if (cb_createMediaViewApi == null)
				cb_createMediaViewApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMediaViewApi);
			return cb_createMediaViewApi;
		}

		static IntPtr n_CreateMediaViewApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMediaViewApi ());
		}

		/// <summary>
		/// A no-argument call returning a MediaViewApi wrapper.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.IMediaViewApi CreateMediaViewApi ()
		{
			if (id_createMediaViewApi == IntPtr.Zero)
				id_createMediaViewApi = JNIEnv.GetMethodID (class_ref, "createMediaViewApi", "()Lcom/facebook/ads/internal/api/MediaViewApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewApi> (JNIEnv.CallObjectMethod (Handle, id_createMediaViewApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for createMediaViewVideoRendererApi.
		/// </summary>
		static Delegate cb_createMediaViewVideoRendererApi;
		static Delegate GetCreateMediaViewVideoRendererApiHandler ()
		{
			if (cb_createMediaViewVideoRendererApi == null)
				cb_createMediaViewVideoRendererApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMediaViewVideoRendererApi);
			return cb_createMediaViewVideoRendererApi;
		}

		static IntPtr n_CreateMediaViewVideoRendererApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMediaViewVideoRendererApi ());
		}

		/// <summary>
		/// A no-argument call returning a MediaViewVideoRendererApi wrapper.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.IMediaViewVideoRendererApi CreateMediaViewVideoRendererApi ()
		{
			if (id_createMediaViewVideoRendererApi == IntPtr.Zero)
				id_createMediaViewVideoRendererApi = JNIEnv.GetMethodID (class_ref, "createMediaViewVideoRendererApi", "()Lcom/facebook/ads/internal/api/MediaViewVideoRendererApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IMediaViewVideoRendererApi> (JNIEnv.CallObjectMethod (Handle, id_createMediaViewVideoRendererApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for the two-argument createNativeAdApi, which takes a NativeAd and a
		/// NativeAdBaseApi.
		/// </summary>
		static Delegate cb_createNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		static Delegate GetCreateNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_Handler ()
		{
			if (cb_createNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ == null)
				cb_createNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_);
			return cb_createNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		}

		/// <summary>
		/// Both handles are wrapped without taking ownership before the managed overload with the
		/// same two parameters is called.
		/// </summary>
		static IntPtr n_CreateNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAd p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdApi (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Two object slots. The overload chosen at compile time decides which of the two
		/// createNativeAdApi IDs is used.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdApi CreateNativeAdApi (global::Com.Facebook.Ads.NativeAd p0, global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p1)
		{
			if (id_createNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ == IntPtr.Zero)
				id_createNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ = JNIEnv.GetMethodID (class_ref, "createNativeAdApi", "(Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/internal/api/NativeAdBaseApi;)Lcom/facebook/ads/internal/api/NativeAdApi;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback for the three-argument createNativeAdApi overload.
		/// </summary>
		static Delegate cb_createNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		static Delegate GetCreateNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_Handler ()
		{
			if (cb_createNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ == null)
				cb_createNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_);
			return cb_createNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		}

		/// <summary>
		/// Arguments arrive as NativeAdBase, NativeAd and NativeAdBaseApi, in the same order as the
		/// managed overload.
		/// </summary>
		static IntPtr n_CreateNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdBase p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdBase> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAd p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAd> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdApi (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Three object slots. Given the same NativeAd and NativeAdBaseApi, calling this overload
		/// instead of the two-argument one reaches a different Java method, because the descriptors
		/// differ.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdApi CreateNativeAdApi (global::Com.Facebook.Ads.NativeAdBase p0, global::Com.Facebook.Ads.NativeAd p1, global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p2)
		{
			if (id_createNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ == IntPtr.Zero)
				id_createNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ = JNIEnv.GetMethodID (class_ref, "createNativeAdApi", "(Lcom/facebook/ads/NativeAdBase;Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/internal/api/NativeAdBaseApi;)Lcom/facebook/ads/internal/api/NativeAdApi;");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback for createNativeAdBaseApi taking a Context and a String.
		/// </summary>
		static Delegate cb_createNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_;
		static Delegate GetCreateNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_createNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_createNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_);
			return cb_createNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// The Context is wrapped as a peer and the String is turned into a .NET string.
		/// </summary>
		static IntPtr n_CreateNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdBaseApi (p0, p1));
			return __ret;
		}

		/// <summary>
		/// One string argument, created before the call and freed after it.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi CreateNativeAdBaseApi (global::Android.Content.Context p0, string p1)
		{
			if (id_createNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_createNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createNativeAdBaseApi", "(Landroid/content/Context;Ljava/lang/String;)Lcom/facebook/ads/internal/api/NativeAdBaseApi;");
			// Local reference owned by this method until the DeleteLocalRef below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Freed once the returned NativeAdBaseApi has been wrapped.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Callback for the createNativeAdBaseApi overload that both takes and returns a
		/// NativeAdBaseApi.
		/// </summary>
		static Delegate cb_createNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		static Delegate GetCreateNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_Handler ()
		{
			if (cb_createNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ == null)
				cb_createNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_);
			return cb_createNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		}

		/// <summary>
		/// The single handle is wrapped through the interface type.
		/// </summary>
		static IntPtr n_CreateNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdBaseApi (p0));
			return __ret;
		}

		/// <summary>
		/// One object slot. Passing null sends a Java null.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi CreateNativeAdBaseApi (global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p0)
		{
			if (id_createNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ == IntPtr.Zero)
				id_createNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ = JNIEnv.GetMethodID (class_ref, "createNativeAdBaseApi", "(Lcom/facebook/ads/internal/api/NativeAdBaseApi;)Lcom/facebook/ads/internal/api/NativeAdBaseApi;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback for createNativeAdBaseFromBidPayload, which takes a Context and two strings.
		/// </summary>
		static Delegate cb_createNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetCreateNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_createNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_createNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_createNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings go through GetString, and the caller keeps ownership of the Java
		/// references.
		/// </summary>
		static IntPtr n_CreateNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdBaseFromBidPayload (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Unlike the other create members, this one returns the NativeAdBase class rather than an
		/// api interface. The descriptor's return type is that class, and GetObject is typed to
		/// match.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.NativeAdBase CreateNativeAdBaseFromBidPayload (global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_createNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_createNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createNativeAdBaseFromBidPayload", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/facebook/ads/NativeAdBase;");
			// Two local string references, placed in slots 1 and 2.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// The result's local reference passes to the NativeAdBase wrapper.
			global::Com.Facebook.Ads.NativeAdBase __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdBase> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			// Both string references are freed after the call and the wrapping.
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Callback for createNativeAdImageApi, which takes an org.json JSONObject.
		/// </summary>
		static Delegate cb_createNativeAdImageApi_Lorg_json_JSONObject_;
		static Delegate GetCreateNativeAdImageApi_Lorg_json_JSONObject_Handler ()
		{
			if (cb_createNativeAdImageApi_Lorg_json_JSONObject_ == null)
				cb_createNativeAdImageApi_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNativeAdImageApi_Lorg_json_JSONObject_);
			return cb_createNativeAdImageApi_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// The JSONObject arrives as a handle and is wrapped as Org.Json.JSONObject, so the managed
		/// implementation works on the same Java object.
		/// </summary>
		static IntPtr n_CreateNativeAdImageApi_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdImageApi (p0));
			return __ret;
		}

		/// <summary>
		/// One object slot holding the JSONObject handle, or zero for null.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdImageApi CreateNativeAdImageApi (global::Org.Json.JSONObject p0)
		{
			if (id_createNativeAdImageApi_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_createNativeAdImageApi_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "createNativeAdImageApi", "(Lorg/json/JSONObject;)Lcom/facebook/ads/internal/api/NativeAdImageApi;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Com.Facebook.Ads.Internal.Api.INativeAdImageApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdImageApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdImageApi_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback cache for createNativeAdLayoutApi.
		/// </summary>
		static Delegate cb_createNativeAdLayoutApi;
		static Delegate GetCreateNativeAdLayoutApiHandler ()
		{
			if (cb_createNativeAdLayoutApi == null)
				cb_createNativeAdLayoutApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateNativeAdLayoutApi);
			return cb_createNativeAdLayoutApi;
		}

		static IntPtr n_CreateNativeAdLayoutApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateNativeAdLayoutApi ());
		}

		/// <summary>
		/// A no-argument call returning a NativeAdLayoutApi wrapper.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.INativeAdLayoutApi CreateNativeAdLayoutApi ()
		{
			if (id_createNativeAdLayoutApi == IntPtr.Zero)
				id_createNativeAdLayoutApi = JNIEnv.GetMethodID (class_ref, "createNativeAdLayoutApi", "()Lcom/facebook/ads/internal/api/NativeAdLayoutApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdLayoutApi> (JNIEnv.CallObjectMethod (Handle, id_createNativeAdLayoutApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for createNativeAdRatingApi, which also takes a JSONObject.
		/// </summary>
		static Delegate cb_createNativeAdRatingApi_Lorg_json_JSONObject_;
		static Delegate GetCreateNativeAdRatingApi_Lorg_json_JSONObject_Handler ()
		{
			if (cb_createNativeAdRatingApi_Lorg_json_JSONObject_ == null)
				cb_createNativeAdRatingApi_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNativeAdRatingApi_Lorg_json_JSONObject_);
			return cb_createNativeAdRatingApi_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Uses the same JSONObject wrapping as the image callback.
		/// </summary>
		static IntPtr n_CreateNativeAdRatingApi_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdRatingApi (p0));
			return __ret;
		}

		/// <summary>
		/// One object slot. Apart from the Java method and return type, the shape is identical to
		/// CreateNativeAdImageApi.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdRatingApi CreateNativeAdRatingApi (global::Org.Json.JSONObject p0)
		{
			if (id_createNativeAdRatingApi_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_createNativeAdRatingApi_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "createNativeAdRatingApi", "(Lorg/json/JSONObject;)Lcom/facebook/ads/internal/api/NativeAdRatingApi;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Com.Facebook.Ads.Internal.Api.INativeAdRatingApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdRatingApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdRatingApi_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback cache for createNativeAdScrollViewApi, the member with the most parameters.
		/// </summary>
		static Delegate cb_createNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I;
		static Delegate GetCreateNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_IHandler ()
		{
			// The Func has eleven type arguments: JNIEnv, receiver, four handles, int, two
			// handles, int, and the returned handle.
			if (cb_createNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I == null)
				cb_createNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr>) n_CreateNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I);
			return cb_createNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I;
		}

		/// <summary>
		/// Of the eight Java arguments, p4 and p7 arrive as ints and the rest as handles.
		/// </summary>
		static IntPtr n_CreateNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, IntPtr native_p5, IntPtr native_p6, int p7)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdScrollView p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdScrollView> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdsManager p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdsManager> (native_p2, JniHandleOwnership.DoNotTransfer);
			// AdViewProvider is an interface nested in NativeAdScrollView and is wrapped through
			// its interface type.
			global::Com.Facebook.Ads.NativeAdScrollView.IAdViewProvider p3 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdScrollView.IAdViewProvider> (native_p3, JniHandleOwnership.DoNotTransfer);
			// NativeAdView.Type is an object handle, unlike the int p4 just before it in the
			// parameter list.
			global::Com.Facebook.Ads.NativeAdView.Type p5 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdView.Type> (native_p5, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeAdViewAttributes p6 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdViewAttributes> (native_p6, JniHandleOwnership.DoNotTransfer);
			// All eight go to the managed method in descriptor order, with the ints p4 and p7
			// passed by value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdScrollViewApi (p0, p1, p2, p3, p4, p5, p6, p7));
			return __ret;
		}

		/// <summary>
		/// The managed-to-Java side of the eight-parameter call.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdScrollViewApi CreateNativeAdScrollViewApi (global::Com.Facebook.Ads.NativeAdScrollView p0, global::Android.Content.Context p1, global::Com.Facebook.Ads.NativeAdsManager p2, global::Com.Facebook.Ads.NativeAdScrollView.IAdViewProvider p3, int p4, global::Com.Facebook.Ads.NativeAdView.Type p5, global::Com.Facebook.Ads.NativeAdViewAttributes p6, int p7)
		{
			// The descriptor uses $ for two nested types: AdViewProvider and Type.
			if (id_createNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I == IntPtr.Zero)
				id_createNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I = JNIEnv.GetMethodID (class_ref, "createNativeAdScrollViewApi", "(Lcom/facebook/ads/NativeAdScrollView;Landroid/content/Context;Lcom/facebook/ads/NativeAdsManager;Lcom/facebook/ads/NativeAdScrollView$AdViewProvider;ILcom/facebook/ads/NativeAdView$Type;Lcom/facebook/ads/NativeAdViewAttributes;I)Lcom/facebook/ads/internal/api/NativeAdScrollViewApi;");
			// Eight slots: 0 NativeAdScrollView, 1 Context, 2 NativeAdsManager, 3 AdViewProvider,
			// 4 int, 5 Type, 6 NativeAdViewAttributes, 7 int.
			JValue* __args = stackalloc JValue [8];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The first int, stored by value.
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			__args [6] = new JValue (p6 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
			__args [7] = new JValue (p7);
			// Ownership of the returned local reference passes to the NativeAdScrollViewApi
			// wrapper.
			global::Com.Facebook.Ads.Internal.Api.INativeAdScrollViewApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdScrollViewApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback cache for createNativeAdViewApi.
		/// </summary>
		static Delegate cb_createNativeAdViewApi;
		static Delegate GetCreateNativeAdViewApiHandler ()
		{
			if (cb_createNativeAdViewApi == null)
				cb_createNativeAdViewApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateNativeAdViewApi);
			return cb_createNativeAdViewApi;
		}

		static IntPtr n_CreateNativeAdViewApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateNativeAdViewApi ());
		}

		/// <summary>
		/// A no-argument call returning a NativeAdViewApi wrapper.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi CreateNativeAdViewApi ()
		{
			if (id_createNativeAdViewApi == IntPtr.Zero)
				id_createNativeAdViewApi = JNIEnv.GetMethodID (class_ref, "createNativeAdViewApi", "()Lcom/facebook/ads/internal/api/NativeAdViewApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi> (JNIEnv.CallObjectMethod (Handle, id_createNativeAdViewApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for createNativeAdViewAttributesApi.
		/// </summary>
		static Delegate cb_createNativeAdViewAttributesApi;
		static Delegate GetCreateNativeAdViewAttributesApiHandler ()
		{
			if (cb_createNativeAdViewAttributesApi == null)
				cb_createNativeAdViewAttributesApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateNativeAdViewAttributesApi);
			return cb_createNativeAdViewAttributesApi;
		}

		static IntPtr n_CreateNativeAdViewAttributesApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateNativeAdViewAttributesApi ());
		}

		/// <summary>
		/// A no-argument call returning a NativeAdViewAttributesApi wrapper.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi CreateNativeAdViewAttributesApi ()
		{
			if (id_createNativeAdViewAttributesApi == IntPtr.Zero)
				id_createNativeAdViewAttributesApi = JNIEnv.GetMethodID (class_ref, "createNativeAdViewAttributesApi", "()Lcom/facebook/ads/internal/api/NativeAdViewAttributesApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (JNIEnv.CallObjectMethod (Handle, id_createNativeAdViewAttributesApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for createNativeAdViewTypeApi, whose only argument is an int.
		/// </summary>
		static Delegate cb_createNativeAdViewTypeApi_I;
		static Delegate GetCreateNativeAdViewTypeApi_IHandler ()
		{
			if (cb_createNativeAdViewTypeApi_I == null)
				cb_createNativeAdViewTypeApi_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CreateNativeAdViewTypeApi_I);
			return cb_createNativeAdViewTypeApi_I;
		}

		/// <summary>
		/// The int is forwarded unchanged to the managed implementation.
		/// </summary>
		static IntPtr n_CreateNativeAdViewTypeApi_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateNativeAdViewTypeApi (p0));
		}

		/// <summary>
		/// One int slot. For p0 = 2, the Java method receives 2.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdViewTypeApi CreateNativeAdViewTypeApi (int p0)
		{
			if (id_createNativeAdViewTypeApi_I == IntPtr.Zero)
				id_createNativeAdViewTypeApi_I = JNIEnv.GetMethodID (class_ref, "createNativeAdViewTypeApi", "(I)Lcom/facebook/ads/internal/api/NativeAdViewTypeApi;");
			JValue* __args = stackalloc JValue [1];
			// Stored by value; an int needs no null handling.
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewTypeApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdViewTypeApi_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for createNativeAdsManagerApi, which takes a Context, a String and an int.
		/// </summary>
		static Delegate cb_createNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I;
		static Delegate GetCreateNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_IHandler ()
		{
			// In Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>, the int comes after the two
			// handles, matching the descriptor order.
			if (cb_createNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I == null)
				cb_createNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_CreateNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I);
			return cb_createNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I;
		}

		/// <summary>
		/// The Context is wrapped, the String converted, and the int passed through unchanged.
		/// </summary>
		static IntPtr n_CreateNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeAdsManagerApi (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Mixes all three argument kinds: an object handle, a string it creates and frees, and an
		/// int by value.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi CreateNativeAdsManagerApi (global::Android.Content.Context p0, string p1, int p2)
		{
			if (id_createNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I == IntPtr.Zero)
				id_createNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "createNativeAdsManagerApi", "(Landroid/content/Context;Ljava/lang/String;I)Lcom/facebook/ads/internal/api/NativeAdsManagerApi;");
			// The local string reference for slot 1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			// The int fills the last slot. For p2 = 5, the value 5 is stored directly.
			__args [2] = new JValue (p2);
			global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
			// Freed after the result has been wrapped.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Callback for createNativeBannerAdApi, which takes a NativeBannerAd and a
		/// NativeAdBaseApi.
		/// </summary>
		static Delegate cb_createNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		static Delegate GetCreateNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_Handler ()
		{
			if (cb_createNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ == null)
				cb_createNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_);
			return cb_createNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_;
		}

		/// <summary>
		/// Both arguments are wrapped without taking ownership.
		/// </summary>
		static IntPtr n_CreateNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.NativeBannerAd p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeBannerAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateNativeBannerAdApi (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Two object slots and no strings, so there is no cleanup after the call.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.INativeBannerAdApi CreateNativeBannerAdApi (global::Com.Facebook.Ads.NativeBannerAd p0, global::Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p1)
		{
			if (id_createNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ == IntPtr.Zero)
				id_createNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_ = JNIEnv.GetMethodID (class_ref, "createNativeBannerAdApi", "(Lcom/facebook/ads/NativeBannerAd;Lcom/facebook/ads/internal/api/NativeAdBaseApi;)Lcom/facebook/ads/internal/api/NativeBannerAdApi;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Com.Facebook.Ads.Internal.Api.INativeBannerAdApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeBannerAdApi> (JNIEnv.CallObjectMethod  (Handle, id_createNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback cache for createNativeBannerAdViewApi.
		/// </summary>
		static Delegate cb_createNativeBannerAdViewApi;
		static Delegate GetCreateNativeBannerAdViewApiHandler ()
		{
			if (cb_createNativeBannerAdViewApi == null)
				cb_createNativeBannerAdViewApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateNativeBannerAdViewApi);
			return cb_createNativeBannerAdViewApi;
		}

		static IntPtr n_CreateNativeBannerAdViewApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateNativeBannerAdViewApi ());
		}

		/// <summary>
		/// A no-argument call returning a NativeBannerAdViewApi wrapper.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.INativeBannerAdViewApi CreateNativeBannerAdViewApi ()
		{
			if (id_createNativeBannerAdViewApi == IntPtr.Zero)
				id_createNativeBannerAdViewApi = JNIEnv.GetMethodID (class_ref, "createNativeBannerAdViewApi", "()Lcom/facebook/ads/internal/api/NativeBannerAdViewApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeBannerAdViewApi> (JNIEnv.CallObjectMethod (Handle, id_createNativeBannerAdViewApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for createNativeComponentTagApi.
		/// </summary>
		static Delegate cb_createNativeComponentTagApi;
		static Delegate GetCreateNativeComponentTagApiHandler ()
		{
			if (cb_createNativeComponentTagApi == null)
				cb_createNativeComponentTagApi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateNativeComponentTagApi);
			return cb_createNativeComponentTagApi;
		}

		static IntPtr n_CreateNativeComponentTagApi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateNativeComponentTagApi ());
		}

		/// <summary>
		/// A no-argument call returning a NativeComponentTagApi wrapper.
		/// </summary>
		public global::Com.Facebook.Ads.Internal.Api.INativeComponentTagApi CreateNativeComponentTagApi ()
		{
			if (id_createNativeComponentTagApi == IntPtr.Zero)
				id_createNativeComponentTagApi = JNIEnv.GetMethodID (class_ref, "createNativeComponentTagApi", "()Lcom/facebook/ads/internal/api/NativeComponentTagApi;");
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeComponentTagApi> (JNIEnv.CallObjectMethod (Handle, id_createNativeComponentTagApi), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for createRewardedInterstitialAd, which takes a Context, a String and a
		/// RewardedInterstitialAd.
		/// </summary>
		static Delegate cb_createRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_;
		static Delegate GetCreateRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_Handler ()
		{
			if (cb_createRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_ == null)
				cb_createRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_);
			return cb_createRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_;
		}

		/// <summary>
		/// Same argument handling as the interstitial callback, with a different third type.
		/// </summary>
		static IntPtr n_CreateRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.RewardedInterstitialAd p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.RewardedInterstitialAd> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateRewardedInterstitialAd (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// One string argument, created before the call and freed after the result is wrapped.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApi CreateRewardedInterstitialAd (global::Android.Content.Context p0, string p1, global::Com.Facebook.Ads.RewardedInterstitialAd p2)
		{
			if (id_createRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_ == IntPtr.Zero)
				id_createRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_ = JNIEnv.GetMethodID (class_ref, "createRewardedInterstitialAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/RewardedInterstitialAd;)Lcom/facebook/ads/internal/api/RewardedInterstitialAdApi;");
			// Local reference owned here until the DeleteLocalRef below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			global::Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApi> (JNIEnv.CallObjectMethod  (Handle, id_createRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_, __args), JniHandleOwnership.TransferLocalRef);
			// Freed after GetObject has taken ownership of the returned reference.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Callback for createRewardedVideoAd, which takes a Context, a String and a
		/// RewardedVideoAd.
		/// </summary>
		static Delegate cb_createRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_;
		static Delegate GetCreateRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_Handler ()
		{
			if (cb_createRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_ == null)
				cb_createRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_);
			return cb_createRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_;
		}

		/// <summary>
		/// The string is converted with GetString and the two objects are wrapped as peers.
		/// </summary>
		static IntPtr n_CreateRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.RewardedVideoAd p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.RewardedVideoAd> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateRewardedVideoAd (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Same marshaling as CreateRewardedInterstitialAd, returning a RewardedVideoAdApi wrapper.
		/// </summary>
		public unsafe global::Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApi CreateRewardedVideoAd (global::Android.Content.Context p0, string p1, global::Com.Facebook.Ads.RewardedVideoAd p2)
		{
			if (id_createRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_ == IntPtr.Zero)
				id_createRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_ = JNIEnv.GetMethodID (class_ref, "createRewardedVideoAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/RewardedVideoAd;)Lcom/facebook/ads/internal/api/RewardedVideoAdApi;");
			// Local string reference for slot 1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			global::Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApi __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApi> (JNIEnv.CallObjectMethod  (Handle, id_createRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_, __args), JniHandleOwnership.TransferLocalRef);
			// Freed once the call and the wrapping are complete.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Callback cache for maybeInitInternally, the only member here that returns nothing.
		/// </summary>
		static Delegate cb_maybeInitInternally_Landroid_content_Context_;
		static Delegate GetMaybeInitInternally_Landroid_content_Context_Handler ()
		{
			// Uses Action instead of Func because there is no returned handle: the three types are
			// JNIEnv, receiver and the Context handle.
			if (cb_maybeInitInternally_Landroid_content_Context_ == null)
				cb_maybeInitInternally_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MaybeInitInternally_Landroid_content_Context_);
			return cb_maybeInitInternally_Landroid_content_Context_;
		}

		/// <summary>
		/// Returns nothing to Java, so no local reference is produced.
		/// </summary>
		static void n_MaybeInitInternally_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed implementation runs with the wrapped Context; any result it has stays on
			// the managed side.
			__this.MaybeInitInternally (p0);
		}

		/// <summary>
		/// Calls through CallVoidMethod, so there is no result to wrap and no reference to take
		/// over.
		/// </summary>
		public unsafe void MaybeInitInternally (global::Android.Content.Context p0)
		{
			// The descriptor ends in V, the JNI code for a void return.
			if (id_maybeInitInternally_Landroid_content_Context_ == IntPtr.Zero)
				id_maybeInitInternally_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "maybeInitInternally", "(Landroid/content/Context;)V");
			// One slot for the Context handle, or zero when p0 is null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The call is synchronous, so the stack-allocated argument block is still valid while
			// Java reads it.
			JNIEnv.CallVoidMethod  (Handle, id_maybeInitInternally_Landroid_content_Context_, __args);
		}

	}
}
