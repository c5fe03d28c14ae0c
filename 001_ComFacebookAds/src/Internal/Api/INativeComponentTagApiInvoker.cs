/*
 * Wraps a Java object that implements the tag-view interface so managed code can call it, and
 * routes Java calls to that method into a managed implementation. The constructor checks the
 * handle's type, then keeps a global reference to the object's own Java class. TagView looks its
 * method ID up on that class once and reuses it, and Dispose releases the reference. n_TagView is
 * the reverse path: it maps raw JNI handles to managed wrappers and calls TagView on the managed
 * peer.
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
	[Register ("com/facebook/ads/internal/api/NativeComponentTagApi", DoNotGenerateAcw = true)]
	internal class INativeComponentTagApiInvoker : Java.Lang.Object, INativeComponentTagApi
	{
		/// <summary>
		/// Resolves the Java interface type by its JNI name; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this one shared static instance.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/NativeComponentTagApi", typeof (INativeComponentTagApiInvoker));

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
			get { return class_ref; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object rather than of the
		/// interface, so method IDs resolve against the concrete class; it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static INativeComponentTagApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<INativeComponentTagApi> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose Java object does not implement
		/// the interface throws InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.internal.api.NativeComponentTagApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Checking for zero and clearing the field afterwards stops a second Dispose from
			// deleting the same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INativeComponentTagApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one and the local is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_tagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_;

		static Delegate GetTagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_Handler ()
		{
			if (cb_tagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_ == null)
				cb_tagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_TagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_));
			return cb_tagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_;
		}

		/// <summary>
		/// Entry point for Java calling tagView on a managed implementation; DoNotTransfer is used
		/// because the JNI caller still owns these references during the call.
		/// </summary>
		static void n_TagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<INativeComponentTagApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<View> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = Java.Lang.Object.GetObject<NativeAdBase.NativeComponentTag> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TagView (p0, p1);
		}

		IntPtr id_tagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_;

		public unsafe void TagView (View p0, NativeAdBase.NativeComponentTag p1)
		{
			// The method ID is cached per instance on first use; a null View or tag reaches Java
			// as a null reference.
			if (id_tagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_ == IntPtr.Zero)
				id_tagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_ = JNIEnv.GetMethodID (class_ref, "tagView", "(Landroid/view/View;Lcom/facebook/ads/NativeAdBase$NativeComponentTag;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (base.Handle, id_tagView_Landroid_view_View_Lcom_facebook_ads_NativeAdBase_NativeComponentTag_, __args);
		}
	}
}
