/*
 * Wraps a Java object that implements the com.facebook.ads.internal.api.NativeAdApi interface so
 * managed code can call it through JNI, and also supplies static callbacks that let Java call into
 * a managed INativeAdApi implementation. The constructor checks the handle against the interface,
 * then caches a global reference to the object's concrete runtime class. Each managed member looks
 * up its JNI method ID against that class on first use and caches it per instance. Each n_ method
 * turns raw handles into managed wrappers and forwards to the interface member, with its delegate
 * built once and cached statically. Dispose releases the class reference before base disposal.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Facebook.Ads.Internal.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']"
	[global::Android.Runtime.Register ("com/facebook/ads/internal/api/NativeAdApi", DoNotGenerateAcw=true)]
	internal class INativeAdApiInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.Internal.Api.INativeAdApi {
		/// <summary>
		/// Shared peer-member table keyed by the Java interface name and bound to this invoker
		/// type; java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/NativeAdApi", typeof (INativeAdApiInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, not to the interface;
		/// every per-instance method-ID lookup below is resolved against it, so it must stay valid
		/// until Dispose clears it to IntPtr.Zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the NativeAdApi interface class as loaded through _members; used only by
		/// Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the one static table, so every invoker instance shares the same peer-member
		/// data.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Hands the base class the concrete class cached by the constructor; after Dispose this is
		/// IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members, which is INativeAdApiInvoker as
		/// given when the table was built.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType ; }
		}

		/// <summary>
		/// Hides the base static GetObject with an interface-typed result; transfer decides whether
		/// the returned wrapper takes ownership of the incoming JNI reference.
		/// </summary>
		public static new global::Com.Facebook.Ads.Internal.Api.INativeAdApi? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type is
		/// rejected before the base object takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The message names the object's actual Java class next to the expected interface
			// name, for example a handle of some unrelated class fails here with
			// InvalidCastException.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.internal.api.NativeAdApi"));
			return handle;
		}

		/// <summary>
		/// Releases the cached class reference exactly once; clearing the field means a second
		/// Dispose skips DeleteGlobalRef instead of deleting the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Base disposal runs last, after the class reference this wrapper owns has been
			// released.
			base.Dispose (disposing);
		}

		public INativeAdApiInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global reference for class_ref and the local one is deleted
			// at once to keep the local-reference table from growing.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback for Java calls to getAdCreativeType; null until the handler below first
		/// asks for it.
		/// </summary>
		static Delegate? cb_getAdCreativeType;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and reuses it; the Func shape (env, this) returning a handle
		/// matches a no-argument Java method that returns an object.
		/// </summary>
		static Delegate GetGetAdCreativeTypeHandler ()
		{
			if (cb_getAdCreativeType == null)
				cb_getAdCreativeType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdCreativeType);
			return cb_getAdCreativeType;
		}

		/// <summary>
		/// Entry point from Java: resolves the Java receiver to its managed INativeAdApi without
		/// taking ownership, because the JVM still owns native__this, then reads the property.
		/// </summary>
		static IntPtr n_GetAdCreativeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh local reference, since the JVM expects to own whatever handle a
			// native method returns.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AdCreativeType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method-ID cache; IntPtr.Zero means not yet looked up.
		/// </summary>
		IntPtr id_getAdCreativeType;
		public global::Com.Facebook.Ads.NativeAd.AdCreativeType AdCreativeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']/method[@name='getAdCreativeType' and count(parameter)=0]"
			get {
				// Looked up on first access only; the descriptor means no parameters and a return
				// type of com.facebook.ads.NativeAd$AdCreativeType.
				if (id_getAdCreativeType == IntPtr.Zero)
					id_getAdCreativeType = JNIEnv.GetMethodID (class_ref, "getAdCreativeType", "()Lcom/facebook/ads/NativeAd$AdCreativeType;");
				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// resulting wrapper to release. The trailing ! only silences the nullable warning
				// and adds no check.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.NativeAd.AdCreativeType> (JNIEnv.CallObjectMethod (Handle, id_getAdCreativeType), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached callback for Java calls to getVideoAutoplayBehavior, built on first request.
		/// </summary>
		static Delegate? cb_getVideoAutoplayBehavior;
#pragma warning disable 0169
		/// <summary>
		/// Same one-time delegate construction as the creative-type handler, with the same (env,
		/// this) to handle shape.
		/// </summary>
		static Delegate GetGetVideoAutoplayBehaviorHandler ()
		{
			if (cb_getVideoAutoplayBehavior == null)
				cb_getVideoAutoplayBehavior = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoAutoplayBehavior);
			return cb_getVideoAutoplayBehavior;
		}

		/// <summary>
		/// Java-to-managed path for the autoplay getter: borrow the receiver without ownership,
		/// then read the managed property.
		/// </summary>
		static IntPtr n_GetVideoAutoplayBehavior (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a new local reference for the JVM to own.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.VideoAutoplayBehavior);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getVideoAutoplayBehavior, cached per instance after the first call.
		/// </summary>
		IntPtr id_getVideoAutoplayBehavior;
		public global::Com.Facebook.Ads.VideoAutoplayBehavior VideoAutoplayBehavior {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']/method[@name='getVideoAutoplayBehavior' and count(parameter)=0]"
			get {
				// Descriptor: no parameters, returns com.facebook.ads.VideoAutoplayBehavior.
				if (id_getVideoAutoplayBehavior == IntPtr.Zero)
					id_getVideoAutoplayBehavior = JNIEnv.GetMethodID (class_ref, "getVideoAutoplayBehavior", "()Lcom/facebook/ads/VideoAutoplayBehavior;");
				// The local reference from the call is transferred to the wrapper; ! adds no null
				// check.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.VideoAutoplayBehavior> (JNIEnv.CallObjectMethod (Handle, id_getVideoAutoplayBehavior), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Callback for Java calls to the two-argument overload (View, MediaView); each overload
		/// keeps its own delegate field because JNI tells them apart only by signature.
		/// </summary>
		static Delegate? cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_;
#pragma warning disable 0169
		/// <summary>
		/// The Action shape is env, this and one handle per Java parameter, so two parameters give
		/// four IntPtr arguments and no return value.
		/// </summary>
		static Delegate GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Handler ()
		{
			if (cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_ == null)
				cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_);
			return cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_;
		}

		/// <summary>
		/// Wraps each incoming handle with DoNotTransfer, since the caller still owns those
		/// references, then forwards to the managed overload with the same arity.
		/// </summary>
		static void n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The ! operators add no check, so whatever GetObject produced for each handle is
			// passed on unchanged.
			__this.RegisterViewForInteraction (p0!, p1!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (View, MediaView) overload, resolved once per instance.
		/// </summary>
		IntPtr id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_;
		public unsafe void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']/method[@name='registerViewForInteraction' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.facebook.ads.MediaView']]"
			if (id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_ == IntPtr.Zero)
				id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_ = JNIEnv.GetMethodID (class_ref, "registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;)V");
			// Argument slots live on the stack for the call only, so no heap allocation is made;
			// slot order must match the descriptor order, View first and MediaView second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Virtual dispatch on the wrapped object, so the concrete Java implementation's
			// override runs.
			JNIEnv.CallVoidMethod  (Handle, id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_, __args);
		}

		/// <summary>
		/// Callback for the three-argument overload that ends in an ImageView; it has its own field
		/// because another three-argument overload ends in a MediaView.
		/// </summary>
		static Delegate? cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_;
#pragma warning disable 0169
		/// <summary>
		/// Five IntPtr arguments: env, this and the three parameter handles.
		/// </summary>
		static Delegate GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Handler ()
		{
			if (cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_ == null)
				cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_);
			return cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_;
		}

		/// <summary>
		/// Borrows all three argument handles without ownership and forwards to the (View,
		/// MediaView, ImageView) overload.
		/// </summary>
		static void n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.ImageView? p2 = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RegisterViewForInteraction (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for the (View, MediaView, ImageView) overload.
		/// </summary>
		IntPtr id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_;
		public unsafe void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::Android.Widget.ImageView p2)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']/method[@name='registerViewForInteraction' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.facebook.ads.MediaView'] and parameter[3][@type='android.widget.ImageView']]"
			if (id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_ == IntPtr.Zero)
				id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_ = JNIEnv.GetMethodID (class_ref, "registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Landroid/widget/ImageView;)V");
			// Three slots in descriptor order: View, MediaView, ImageView.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The Java method returns void, so nothing comes back to release.
			JNIEnv.CallVoidMethod  (Handle, id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_, __args);
		}

		/// <summary>
		/// Callback for the four-argument overload whose last parameter is a java.util.List of
		/// views.
		/// </summary>
		static Delegate? cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Six IntPtr arguments: env, this and four parameter handles.
		/// </summary>
		static Delegate GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_Handler ()
		{
			if (cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_ == null)
				cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_);
			return cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_;
		}

		/// <summary>
		/// Same borrowing pattern as the other overloads, except the fourth handle is wrapped as an
		/// IList view over the Java list rather than as a single object.
		/// </summary>
		static void n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.ImageView? p2 = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_p2, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer presents the caller's Java list as an IList without
			// taking its reference.
			global::System.Collections.Generic.IList<global::Android.Views.View>? p3 = global::Android.Runtime.JavaList<global::Android.Views.View>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.RegisterViewForInteraction (p0!, p1!, p2!, p3!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for (View, MediaView, ImageView, List), cached per instance.
		/// </summary>
		IntPtr id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_;
		public unsafe void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::Android.Widget.ImageView p2, global::System.Collections.Generic.IList<global::Android.Views.View> p3)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']/method[@name='registerViewForInteraction' and count(parameter)=4 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.facebook.ads.MediaView'] and parameter[3][@type='android.widget.ImageView'] and parameter[4][@type='java.util.List&lt;android.view.View&gt;']]"
			if (id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_ == IntPtr.Zero)
				id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Landroid/widget/ImageView;Ljava/util/List;)V");
			// A managed IList cannot be passed to Java directly, so it is first turned into a
			// local reference to a java.util.List; this method owns that reference.
			IntPtr native_p3 = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (p3);
			// Four slots, the fourth holding the list handle made above rather than the managed
			// list itself; the descriptor ends in Ljava/util/List;)V to match.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Landroid_widget_ImageView_Ljava_util_List_, __args);
			// Frees the list's local reference once the call has returned, because nothing else
			// here releases it.
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Callback for the three-argument overload that takes two MediaView parameters, told apart
		/// from the ImageView overload only by its JNI signature.
		/// </summary>
		static Delegate? cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_;
#pragma warning disable 0169
		/// <summary>
		/// Five IntPtr arguments: env, this and three handles.
		/// </summary>
		static Delegate GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Handler ()
		{
			if (cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_ == null)
				cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_);
			return cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_;
		}

		/// <summary>
		/// Borrows the view and both media views without ownership, then forwards to the (View,
		/// MediaView, MediaView) overload.
		/// </summary>
		static void n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView? p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RegisterViewForInteraction (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for (View, MediaView, MediaView).
		/// </summary>
		IntPtr id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_;
		public unsafe void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::Com.Facebook.Ads.MediaView p2)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']/method[@name='registerViewForInteraction' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.facebook.ads.MediaView'] and parameter[3][@type='com.facebook.ads.MediaView']]"
			if (id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_ == IntPtr.Zero)
				id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_ = JNIEnv.GetMethodID (class_ref, "registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Lcom/facebook/ads/MediaView;)V");
			// Slot order matches the descriptor: View, then the two MediaView arguments in the
			// order given.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Dispatches to the Java object; no return value to convert.
			JNIEnv.CallVoidMethod  (Handle, id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_, __args);
		}

		/// <summary>
		/// Callback for the four-argument overload with two MediaView parameters and a trailing
		/// list of views.
		/// </summary>
		static Delegate? cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Six IntPtr arguments for env, this and four handles.
		/// </summary>
		static Delegate GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_Handler ()
		{
			if (cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_ == null)
				cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_);
			return cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_;
		}

		/// <summary>
		/// The fourth handle is wrapped as an IList view over the Java list; the first three are
		/// ordinary wrappers, and none of them take ownership.
		/// </summary>
		static void n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView? p2 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Android.Views.View>? p3 = global::Android.Runtime.JavaList<global::Android.Views.View>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.RegisterViewForInteraction (p0!, p1!, p2!, p3!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for (View, MediaView, MediaView, List), cached per instance.
		/// </summary>
		IntPtr id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_;
		public unsafe void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::Com.Facebook.Ads.MediaView p2, global::System.Collections.Generic.IList<global::Android.Views.View> p3)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']/method[@name='registerViewForInteraction' and count(parameter)=4 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.facebook.ads.MediaView'] and parameter[3][@type='com.facebook.ads.MediaView'] and parameter[4][@type='java.util.List&lt;android.view.View&gt;']]"
			if (id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_ == IntPtr.Zero)
				id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Lcom/facebook/ads/MediaView;Ljava/util/List;)V");
			// Converts the managed list into a local java.util.List reference owned by this
			// method.
			IntPtr native_p3 = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (p3);
			// Slot three holds the converted list handle; slots zero to two hold the view and the
			// two media views.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Lcom_facebook_ads_MediaView_Ljava_util_List_, __args);
			// Releases the list's local reference after the call returns.
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Callback for the three-argument overload ending in a list, (View, MediaView, List); the
		/// other three-argument overloads differ only in the type of their third parameter.
		/// </summary>
		static Delegate? cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Five IntPtr arguments: env, this and three handles.
		/// </summary>
		static Delegate GetRegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_Handler ()
		{
			if (cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_ == null)
				cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_);
			return cb_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_;
		}

		/// <summary>
		/// Here the third handle, not a fourth, is the Java list, so it is wrapped as an IList view
		/// while the first two become ordinary wrappers.
		/// </summary>
		static void n_RegisterViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Facebook.Ads.Internal.Api.INativeAdApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.MediaView? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.MediaView> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Android.Views.View>? p2 = global::Android.Runtime.JavaList<global::Android.Views.View>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RegisterViewForInteraction (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for (View, MediaView, List).
		/// </summary>
		IntPtr id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_;
		public unsafe void RegisterViewForInteraction (global::Android.Views.View p0, global::Com.Facebook.Ads.MediaView p1, global::System.Collections.Generic.IList<global::Android.Views.View> p2)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.api']/interface[@name='NativeAdApi']/method[@name='registerViewForInteraction' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.facebook.ads.MediaView'] and parameter[3][@type='java.util.List&lt;android.view.View&gt;']]"
			if (id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_ == IntPtr.Zero)
				id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "registerViewForInteraction", "(Landroid/view/View;Lcom/facebook/ads/MediaView;Ljava/util/List;)V");
			// The list is the third argument in this overload, so it is converted into native_p2
			// and owned locally until the call ends.
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (p2);
			// Three slots: View, MediaView, then the converted list handle, matching the
			// descriptor ending in Ljava/util/List;)V.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_registerViewForInteraction_Landroid_view_View_Lcom_facebook_ads_MediaView_Ljava_util_List_, __args);
			// Deletes the local list reference made above once the Java call has finished.
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}

#pragma warning restore 1591
