/*
 * Wraps a Java object that implements NativeBannerAdViewApi, so managed code can call its two
 * render overloads, and supplies the callbacks that let Java reach a managed implementation. For
 * managed-to-Java calls, each method looks up a method ID on the object's runtime class, packs the
 * arguments as JNI values and wraps the returned View. That class is held as a global reference
 * from construction until Dispose. Java-to-managed calls enter through n_Render, which wraps the
 * raw handles, calls Render on the managed peer and hands back a local reference.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Com.Facebook.Ads.Internal.Api
{
	[Register ("com/facebook/ads/internal/api/NativeBannerAdViewApi", DoNotGenerateAcw = true)]
	internal class INativeBannerAdViewApiInvoker : Java.Lang.Object, INativeBannerAdViewApi
	{
		/// <summary>
		/// This is the peer-member table for the interface itself, and java_class_ref and
		/// ThresholdType are read from it.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/NativeBannerAdViewApi", typeof (INativeBannerAdViewApiInvoker));

		/// <summary>
		/// This is the interface's class handle, used by Validate. It differs from class_ref, which
		/// is the concrete class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns class_ref, so the base class sees the object's concrete class rather than
			// the interface.
			get { return class_ref; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference created in the constructor and released in Dispose. Both Render
		/// methods resolve their method IDs against it.
		/// </summary>
		IntPtr class_ref;

		public static INativeBannerAdViewApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<INativeBannerAdViewApi> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base constructor call, before any field is set. A handle
			// whose object is not a NativeBannerAdViewApi makes it throw InvalidCastException,
			// with a message naming the object's class and the interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.internal.api.NativeBannerAdViewApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check and the reset keep a second Dispose from deleting the same global
			// reference twice. The base class then releases the object handle.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INativeBannerAdViewApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference, and the local one is deleted at once so
			// it does not occupy the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the three-argument callback delegate, which stays null until the
		/// handler is first requested.
		/// </summary>
		static Delegate cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_;

		static Delegate GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Handler ()
		{
			// The delegate is built on first request and reused afterwards.
			// JNINativeWrapper.CreateDelegate wraps n_Render so that managed exceptions are
			// handled at the boundary instead of unwinding into Java.
			if (cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_ == null)
				cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_));
			return cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_;
		}

		static IntPtr n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Java owns the incoming references for the duration of the call, so each handle is
			// wrapped with DoNotTransfer and left for Java to release.
			var __this = Java.Lang.Object.GetObject<INativeBannerAdViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = Java.Lang.Object.GetObject<NativeBannerAd> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = Java.Lang.Object.GetObject<NativeBannerAdView.Type> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The returned View becomes a new local reference, which JNI passes back to the Java
			// caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Render (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// Per-instance method ID cache, where IntPtr.Zero means the method has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_;

		public unsafe View Render (global::Android.Content.Context p0, NativeBannerAd p1, NativeBannerAdView.Type p2)
		{
			// The lookup uses the Java name render together with the full JNI signature, because
			// the other overload has the same name.
			if (id_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_ == IntPtr.Zero)
				id_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_ = JNIEnv.GetMethodID (class_ref, "render", "(Landroid/content/Context;Lcom/facebook/ads/NativeBannerAd;Lcom/facebook/ads/NativeBannerAdView$Type;)Landroid/view/View;");
			// There is one slot per parameter. A null argument is sent as IntPtr.Zero, which Java
			// reads as null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
			// TransferLocalRef hands the returned local reference to the wrapper, which takes over
			// releasing it.
			var __ret = Java.Lang.Object.GetObject<View> (JNIEnv.CallObjectMethod (base.Handle, id_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// This cache is kept separate from the three-argument delegate because this overload has
		/// its own JNI signature and callback.
		/// </summary>
		static Delegate cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_;

		static Delegate GetRender_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_Handler ()
		{
			if (cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ == null)
				cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLL_L (n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_));
			return cb_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_;
		}

		/// <summary>
		/// Follows the same steps as the three-argument callback, with the NativeAdViewAttributes
		/// handle wrapped as a fourth argument.
		/// </summary>
		static IntPtr n_Render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = Java.Lang.Object.GetObject<INativeBannerAdViewApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = Java.Lang.Object.GetObject<NativeBannerAd> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = Java.Lang.Object.GetObject<NativeBannerAdView.Type> (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = Java.Lang.Object.GetObject<NativeAdViewAttributes> (native_p3, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Render (p0, p1, p2, p3));
			return __ret;
		}

		/// <summary>
		/// Kept apart from the other method ID field, since the two signatures resolve to different
		/// method IDs.
		/// </summary>
		IntPtr id_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_;

		public unsafe View Render (global::Android.Content.Context p0, NativeBannerAd p1, NativeBannerAdView.Type p2, NativeAdViewAttributes p3)
		{
			if (id_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ == IntPtr.Zero)
				id_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_ = JNIEnv.GetMethodID (class_ref, "render", "(Landroid/content/Context;Lcom/facebook/ads/NativeBannerAd;Lcom/facebook/ads/NativeBannerAdView$Type;Lcom/facebook/ads/NativeAdViewAttributes;)Landroid/view/View;");
			// Four slots, with the NativeAdViewAttributes argument in the last one, following
			// signature order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
			__args [3] = new JValue ((p3 == null) ? IntPtr.Zero : p3.Handle);
			var __ret = Java.Lang.Object.GetObject<View> (JNIEnv.CallObjectMethod (base.Handle, id_render_Landroid_content_Context_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_NativeBannerAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
