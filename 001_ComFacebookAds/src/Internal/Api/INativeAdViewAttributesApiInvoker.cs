/*
 * Wraps a Java object implementing com.facebook.ads.internal.api.NativeAdViewAttributesApi,
 * forwarding six int color setters and a typeface setter. Construction validates the handle
 * against the interface class and keeps a global reference to the object's runtime class. Each
 * setter resolves its Java method ID on that class the first time it runs, caches the ID per
 * instance, and invokes it with CallVoidMethod. The static n_ callbacks let Java invoke a managed
 * implementation, wrapping the caller's references without taking ownership of them. Dispose frees
 * the class reference.
 */
#pragma warning disable 1591
using System;
using Android.Runtime;
using Java.Interop;

	namespace Com.Facebook.Ads.Internal.Api {
		[global::Android.Runtime.Register ("com/facebook/ads/internal/api/NativeAdViewAttributesApi", DoNotGenerateAcw=true)]
		internal class INativeAdViewAttributesApiInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi {
			/// <summary>
			/// Global reference to the wrapped object's concrete Java class; every method ID below
			/// is looked up on it, and Dispose deletes it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the NativeAdViewAttributesApi interface class from _members, used only by
			/// Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public static new global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (handle, transfer)!;
			}

			/// <summary>
			/// Evaluated inside the base-constructor call, so an object that does not implement the
			/// interface raises InvalidCastException before the wrapper is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.facebook.ads.internal.api.NativeAdViewAttributesApi"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after the delete makes a repeated Dispose skip DeleteGlobalRef
			/// rather than free the reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The local class reference from GetObjectClass is copied to a global reference and
			/// then deleted; only the global copy outlives this constructor.
			/// </summary>
			public INativeAdViewAttributesApiInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static delegate cache for the setBackgroundColor callback, shared by all instances.
			/// </summary>
			static Delegate? cb_setBackgroundColor_I;
#pragma warning disable 0169
			/// <summary>
			/// Creates the wrapped delegate on the first request only. _JniMarshal_PPI_V means env
			/// and this pointers, one int, no result.
			/// </summary>
			static Delegate GetSetBackgroundColor_IHandler ()
			{
				if (cb_setBackgroundColor_I == null)
					cb_setBackgroundColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBackgroundColor_I);
				return cb_setBackgroundColor_I;
			}

			/// <summary>
			/// Java-to-managed path: only the this reference needs wrapping, and the int color
			/// arrives by value, so nothing is owned or released.
			/// </summary>
			static void n_SetBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.SetBackgroundColor (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first SetBackgroundColor call stores the looked-up ID.
			/// </summary>
			IntPtr id_setBackgroundColor_I;
			/// <summary>
			/// A single int argument with signature (I)V; the value is passed to Java unchanged,
			/// and no reference is created or freed.
			/// </summary>
			public unsafe void SetBackgroundColor (int p0)
			{
				if (id_setBackgroundColor_I == IntPtr.Zero)
					id_setBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setBackgroundColor_I, __args);
			}

			static Delegate? cb_setCTABackgroundColor_I;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy delegate caching as the background-color handler, for
			/// setCTABackgroundColor.
			/// </summary>
			static Delegate GetSetCTABackgroundColor_IHandler ()
			{
				if (cb_setCTABackgroundColor_I == null)
					cb_setCTABackgroundColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCTABackgroundColor_I);
				return cb_setCTABackgroundColor_I;
			}

			static void n_SetCTABackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.SetCTABackgroundColor (p0);
			}
#pragma warning restore 0169

			IntPtr id_setCTABackgroundColor_I;
			/// <summary>
			/// Its own cached ID, separate from the other setters because each Java method name
			/// resolves to a different ID.
			/// </summary>
			public unsafe void SetCTABackgroundColor (int p0)
			{
				if (id_setCTABackgroundColor_I == IntPtr.Zero)
					id_setCTABackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setCTABackgroundColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setCTABackgroundColor_I, __args);
			}

			static Delegate? cb_setCTABorderColor_I;
#pragma warning disable 0169
			/// <summary>
			/// Lazy delegate cache for setCTABorderColor callbacks.
			/// </summary>
			static Delegate GetSetCTABorderColor_IHandler ()
			{
				if (cb_setCTABorderColor_I == null)
					cb_setCTABorderColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCTABorderColor_I);
				return cb_setCTABorderColor_I;
			}

			static void n_SetCTABorderColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.SetCTABorderColor (p0);
			}
#pragma warning restore 0169

			IntPtr id_setCTABorderColor_I;
			/// <summary>
			/// Forwards the border color as a Java int through CallVoidMethod; any Java exception
			/// surfaces through the JNI call.
			/// </summary>
			public unsafe void SetCTABorderColor (int p0)
			{
				if (id_setCTABorderColor_I == IntPtr.Zero)
					id_setCTABorderColor_I = JNIEnv.GetMethodID (class_ref, "setCTABorderColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setCTABorderColor_I, __args);
			}

			static Delegate? cb_setCTATextColor_I;
#pragma warning disable 0169
			/// <summary>
			/// Lazy delegate cache for setCTATextColor callbacks.
			/// </summary>
			static Delegate GetSetCTATextColor_IHandler ()
			{
				if (cb_setCTATextColor_I == null)
					cb_setCTATextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCTATextColor_I);
				return cb_setCTATextColor_I;
			}

			static void n_SetCTATextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.SetCTATextColor (p0);
			}
#pragma warning restore 0169

			IntPtr id_setCTATextColor_I;
			/// <summary>
			/// Looks up setCTATextColor once per instance and reuses the ID on later calls.
			/// </summary>
			public unsafe void SetCTATextColor (int p0)
			{
				if (id_setCTATextColor_I == IntPtr.Zero)
					id_setCTATextColor_I = JNIEnv.GetMethodID (class_ref, "setCTATextColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setCTATextColor_I, __args);
			}

			static Delegate? cb_setPrimaryTextColor_I;
#pragma warning disable 0169
			/// <summary>
			/// Lazy delegate cache for setPrimaryTextColor callbacks.
			/// </summary>
			static Delegate GetSetPrimaryTextColor_IHandler ()
			{
				if (cb_setPrimaryTextColor_I == null)
					cb_setPrimaryTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPrimaryTextColor_I);
				return cb_setPrimaryTextColor_I;
			}

			static void n_SetPrimaryTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.SetPrimaryTextColor (p0);
			}
#pragma warning restore 0169

			IntPtr id_setPrimaryTextColor_I;
			/// <summary>
			/// Same int-forwarding pattern as the other color setters, under the Java name
			/// setPrimaryTextColor.
			/// </summary>
			public unsafe void SetPrimaryTextColor (int p0)
			{
				if (id_setPrimaryTextColor_I == IntPtr.Zero)
					id_setPrimaryTextColor_I = JNIEnv.GetMethodID (class_ref, "setPrimaryTextColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setPrimaryTextColor_I, __args);
			}

			static Delegate? cb_setSecondaryTextColor_I;
#pragma warning disable 0169
			/// <summary>
			/// Lazy delegate cache for setSecondaryTextColor callbacks.
			/// </summary>
			static Delegate GetSetSecondaryTextColor_IHandler ()
			{
				if (cb_setSecondaryTextColor_I == null)
					cb_setSecondaryTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSecondaryTextColor_I);
				return cb_setSecondaryTextColor_I;
			}

			static void n_SetSecondaryTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.SetSecondaryTextColor (p0);
			}
#pragma warning restore 0169

			IntPtr id_setSecondaryTextColor_I;
			/// <summary>
			/// Forwards the secondary text color; the ID field is independent of the primary-color
			/// one.
			/// </summary>
			public unsafe void SetSecondaryTextColor (int p0)
			{
				if (id_setSecondaryTextColor_I == IntPtr.Zero)
					id_setSecondaryTextColor_I = JNIEnv.GetMethodID (class_ref, "setSecondaryTextColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setSecondaryTextColor_I, __args);
			}

			static Delegate? cb_setTypeface_Landroid_graphics_Typeface_;
#pragma warning disable 0169
			/// <summary>
			/// Uses _JniMarshal_PPL_V because the argument is an object reference rather than an
			/// int.
			/// </summary>
			static Delegate GetSetTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_setTypeface_Landroid_graphics_Typeface_ == null)
					cb_setTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTypeface_Landroid_graphics_Typeface_);
				return cb_setTypeface_Landroid_graphics_Typeface_;
			}

			/// <summary>
			/// Unlike the color callbacks, this one also wraps the Typeface handle, with
			/// DoNotTransfer, since the Java caller keeps ownership of it.
			/// </summary>
			static void n_SetTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Typeface? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetTypeface (p0);
			}
#pragma warning restore 0169

			IntPtr id_setTypeface_Landroid_graphics_Typeface_;
			/// <summary>
			/// The only setter taking a reference; a null Typeface is passed to Java as a null
			/// reference.
			/// </summary>
			public unsafe void SetTypeface (global::Android.Graphics.Typeface? p0)
			{
				if (id_setTypeface_Landroid_graphics_Typeface_ == IntPtr.Zero)
					id_setTypeface_Landroid_graphics_Typeface_ = JNIEnv.GetMethodID (class_ref, "setTypeface", "(Landroid/graphics/Typeface;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setTypeface_Landroid_graphics_Typeface_, __args);
			}

			/// <summary>
			/// Member table keyed by the Java interface name; java_class_ref and ThresholdType
			/// derive from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/api/NativeAdViewAttributesApi", typeof (INativeAdViewAttributesApiInvoker));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Hands the base class the concrete class that the setter IDs were resolved on.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
	}
#pragma warning restore 1591
