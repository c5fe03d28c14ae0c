/*
 * Wraps a Java object implementing com.facebook.ads.internal.api.NativeAdViewApi so managed code
 * can call its four render overloads, and lets Java call a managed implementation of the same
 * interface. The constructor checks the handle against the interface class, then keeps a global
 * reference to the object's own runtime class. Each Render looks up its Java method ID on that
 * class on first use, caches it per instance, packs its arguments into a stack JValue array and
 * calls through JNI. The static n_ methods work the other way, turning raw JNI handles into
 * managed peers. Dispose releases the class reference.
 */
#pragma warning disable 1591
using System;
using Android.Runtime;
using Java.Interop;

	namespace Com.Facebook.Ads.Internal.Api {
		[global::Android.Runtime.Register ("com/facebook/ads/internal/api/NativeAdViewApi", DoNotGenerateAcw=true)]
		internal class INativeAdViewApiInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi {
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, not to the
			/// interface. Every GetMethodID call in this class resolves against it, and it stays
			/// usable until Dispose deletes it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the NativeAdViewApi interface class itself, read from _members; Validate
			/// tests instances against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hides the inherited GetObject so the peer comes back typed as INativeAdViewApi;
			/// transfer decides whether the runtime takes over the JNI reference it is given.
			/// </summary>
			public static new global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi> (handle, transfer)!;
			}

			/// <summary>
			/// Runs as the base-constructor argument, so a handle whose Java object does not
			/// implement the interface is rejected with InvalidCastException before any wrapper
			/// state exists. The message names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.facebook.ads.internal.api.NativeAdViewApi"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and then zeroes the field, so a second Dispose
			/// skips the delete instead of freeing the same reference twice; the base object is
			/// disposed last.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Handle is only readable after the base constructor has stored the validated handle.
			/// The class local reference is promoted to a global one before it is deleted, because
			/// a local reference stops being valid once the current JNI frame returns.
			/// </summary>
			public INativeAdViewApiInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate for the two-argument render callback; it is static, so all instances share
			/// it once it is built.
			/// </summary>
			static Delegate? cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the JNINativeWrapper delegate around n_Render on the first request and
			/// returns the same instance afterwards. The cast to _JniMarshal_PPLL_L fixes the
			/// native shape: env and this pointers, two object references, one object result.
			/// </summary>
			static Delegate GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Handler ()
			{
				if (cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_ == null)
					cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_);
				return cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_;
			}

			/// <summary>
			/// Entry point when Java calls render on a managed implementation. The incoming
			/// references belong to the Java caller, so each is wrapped with DoNotTransfer and
			/// nothing here deletes them. The View returned by the managed Render is converted to a
			/// new local reference, which Java then owns.
			/// </summary>
			static IntPtr n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Ads.NativeAd? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAd> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View? __ret = __this.Render (p0, p1);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the Java method ID; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_;
			/// <summary>
			/// Calls the Java render(Context, NativeAd) on the wrapped object. The returned local
			/// reference goes to the managed View with TransferLocalRef, so the wrapper and not
			/// this method is responsible for freeing it.
			/// </summary>
			public unsafe global::Android.Views.View? Render (global::Android.Content.Context? p0, global::Com.Facebook.Ads.NativeAd? p1)
			{
				if (id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_ == IntPtr.Zero)
					id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_ = JNIEnv.GetMethodID (class_ref, "render", "(Landroid/content/Context;Lcom/facebook/ads/NativeAd;)Landroid/view/View;");
				// The stack array holds the JNI arguments for this call only; slot order must
				// match the parameter order in the signature string above, or Java receives
				// arguments of the wrong types.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				global::Android.Views.View? __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Delegate for the deprecated overload that also takes a NativeAdView.Type.
			/// </summary>
			static Delegate? cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_;
#pragma warning disable 0169
			[Obsolete ("deprecated")]
			static Delegate GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Handler ()
			{
				if (cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_ == null)
					cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_);
				return cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_;
			}

			/// <summary>
			/// Same marshalling as the two-argument callback, with the Type object wrapped as a
			/// third peer that is not owned here.
			/// </summary>
			[Obsolete ("deprecated")]
			static IntPtr n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Ads.NativeAd? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAd> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Ads.NativeAdView.Type? p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdView.Type> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View? __ret = __this.Render (p0, p1, p2);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// This overload has a different JNI signature, so it needs its own ID field; an ID
			/// found for one overload cannot be used for another.
			/// </summary>
			IntPtr id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_;
			/// <summary>
			/// Deprecated three-argument form. The $ in NativeAdView$Type is the JNI spelling of
			/// the nested Type class.
			/// </summary>
			public unsafe global::Android.Views.View? Render (global::Android.Content.Context? p0, global::Com.Facebook.Ads.NativeAd? p1, global::Com.Facebook.Ads.NativeAdView.Type? p2)
			{
				if (id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_ == IntPtr.Zero)
					id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_ = JNIEnv.GetMethodID (class_ref, "render", "(Landroid/content/Context;Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/NativeAdView$Type;)Landroid/view/View;");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				global::Android.Views.View? __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Delegate for the deprecated four-argument overload taking both Type and
			/// NativeAdViewAttributes.
			/// </summary>
			static Delegate? cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_;
#pragma warning disable 0169
			[Obsolete ("deprecated")]
			static Delegate GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_Handler ()
			{
				if (cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ == null)
					cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_);
				return cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_;
			}

			[Obsolete ("deprecated")]
			static IntPtr n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Ads.NativeAd? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAd> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Ads.NativeAdView.Type? p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdView.Type> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Ads.NativeAdViewAttributes? p3 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdViewAttributes> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View? __ret = __this.Render (p0, p1, p2, p3);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			IntPtr id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_;
			/// <summary>
			/// Passes four references in the order Context, NativeAd, Type, attributes, which is
			/// the order the signature string declares.
			/// </summary>
			public unsafe global::Android.Views.View? Render (global::Android.Content.Context? p0, global::Com.Facebook.Ads.NativeAd? p1, global::Com.Facebook.Ads.NativeAdView.Type? p2, global::Com.Facebook.Ads.NativeAdViewAttributes? p3)
			{
				if (id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ == IntPtr.Zero)
					id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ = JNIEnv.GetMethodID (class_ref, "render", "(Landroid/content/Context;Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/NativeAdView$Type;Lcom/facebook/ads/NativeAdViewAttributes;)Landroid/view/View;");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				global::Android.Views.View? __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Delegate for the three-argument overload that takes NativeAdViewAttributes in place
			/// of Type.
			/// </summary>
			static Delegate? cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_;
#pragma warning disable 0169
			static Delegate GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_Handler ()
			{
				if (cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_ == null)
					cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_);
				return cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_;
			}

			/// <summary>
			/// Here p2 is NativeAdViewAttributes, so the managed call binds to the attributes
			/// overload of Render and not the deprecated Type one.
			/// </summary>
			static IntPtr n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Ads.NativeAd? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAd> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Ads.NativeAdViewAttributes? p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAdViewAttributes> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View? __ret = __this.Render (p0, p1, p2);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			IntPtr id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_;
			/// <summary>
			/// Has the same arity as the deprecated Type overload but a separate cached ID,
			/// resolved from a signature ending in NativeAdViewAttributes.
			/// </summary>
			public unsafe global::Android.Views.View? Render (global::Android.Content.Context? p0, global::Com.Facebook.Ads.NativeAd? p1, global::Com.Facebook.Ads.NativeAdViewAttributes? p2)
			{
				if (id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_ == IntPtr.Zero)
					id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_ = JNIEnv.GetMethodID (class_ref, "render", "(Landroid/content/Context;Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/NativeAdViewAttributes;)Landroid/view/View;");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				global::Android.Views.View? __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_render_Landroid_content_Context_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_NativeAdViewAttributes_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Static member table keyed by the Java interface name and this invoker type;
			/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/NativeAdViewApi", typeof (INativeAdViewApiInvoker));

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
				// The managed type recorded in _members, which is this invoker class.
				get { return _members.ManagedPeerType; }
			}
		}
	}
#pragma warning restore 1591
