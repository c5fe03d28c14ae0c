/*
 * Exposes a Java loader factory to .NET by forwarding each static property and method to a Java
 * static member through JNI. It names each target by a combined name-and-signature string. The
 * LoadFromAssets field and all the methods are resolved through the shared _members table. Any
 * Java object that comes back is wrapped as IDynamicLoader, and the wrapper takes over the
 * returned local reference. The Java side holds all state, including the fallback flag and the
 * legacy class-loader choice, because no managed field caches any of it, so each read is a fresh
 * JNI call. Reference arguments are kept alive until their call finishes so that their handles
 * stay valid.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Dynamicloading
{
	[Register("com/facebook/ads/internal/dynamicloading/DynamicLoaderFactory", DoNotGenerateAcw=true)]
	public class DynamicLoaderFactory : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/field[@name='AUDIENCE_NETWORK_DEX']"
		[Register ("AUDIENCE_NETWORK_DEX")]
		public const string AudienceNetworkDex = (string) "audience_network.dex";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/field[@name='LOAD_FROM_ASSETS']"
		[Register ("LOAD_FROM_ASSETS")]
		public static bool LoadFromAssets {
			get {
				// Reads the Java static boolean each time it is accessed, and the ".Z" suffix is
				// the JNI descriptor for boolean.
				bool __v = _members.StaticFields.GetBooleanValue ("LOAD_FROM_ASSETS.Z");
				return __v;
			}
		}

		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved from the class name
		/// string.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				// Both threshold members return values from _members, which ties this wrapper to
				// the Java class and managed type registered there.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}


		/// <summary>
		/// Wraps an existing Java reference, and transfer states who owns that reference
		/// afterwards.
		/// </summary>
		protected DynamicLoaderFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This one table serves every JNI field and method lookup in the class, so its class name
		/// string must match the Java class named in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/dynamicloading/DynamicLoaderFactory", typeof (DynamicLoaderFactory));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/constructor"
		[Register (".ctor", "()V", "")]
		public unsafe DynamicLoaderFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already bound, which avoids making a second Java
			// object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The wrapper takes ownership of the new local reference through TransferLocalRef.
				SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/method[@name='getDynamicLoader' and count(parameter)=0]"
		public static unsafe global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader DynamicLoader {
			[Register ("getDynamicLoader", "()Lcom/facebook/ads/internal/dynamicloading/DynamicLoader;", "")]
			get {
				try {
					// The method takes no arguments, so null is passed, and the name-and-signature
					// string must match the Java method exactly or the JNI lookup fails.
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("getDynamicLoader.()Lcom/facebook/ads/internal/dynamicloading/DynamicLoader;", null);
					// GetObject wraps the returned reference as IDynamicLoader and takes over the
					// local reference, and a null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/method[@name='isFallbackMode' and count(parameter)=0]"
		public static unsafe bool FallbackMode {
			[Register ("isFallbackMode", "()Z", "")]
			get {
				try {
					// The getter and setter call two separate Java methods, isFallbackMode and
					// setFallbackMode, so the flag lives only on the Java side.
					bool __rm = _members.StaticMethods.InvokeBooleanMethod ("isFallbackMode.()Z", null);
					return __rm;
				} finally {
				}
			}
			[Register ("setFallbackMode", "(Z)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The assigned value is sent as a JNI boolean in a one-slot argument array.
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod ("setFallbackMode.(Z)V", __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/method[@name='initialize' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.facebook.ads.internal.settings.MultithreadedBundleWrapper'] and parameter[3][@type='com.facebook.ads.AudienceNetworkAds.InitListener'] and parameter[4][@type='boolean']]"
		[Register ("initialize", "(Landroid/content/Context;Lcom/facebook/ads/internal/settings/MultithreadedBundleWrapper;Lcom/facebook/ads/AudienceNetworkAds$InitListener;Z)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context context, global::Com.Facebook.Ads.Internal.Settings.MultithreadedBundleWrapper initSettings, global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener initListener, bool fromContentProvider)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each reference argument that is null is sent as a null Java reference.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (initSettings == null ? IntPtr.Zero : ((global::Java.Lang.Object) initSettings).Handle);
				// The listener is typed as an interface, so the cast to Java.Lang.Object throws
				// InvalidCastException unless the implementation derives from that class.
				__args [2] = new JniArgumentValue ((initListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) initListener).Handle);
				__args [3] = new JniArgumentValue (fromContentProvider);
				_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/content/Context;Lcom/facebook/ads/internal/settings/MultithreadedBundleWrapper;Lcom/facebook/ads/AudienceNetworkAds$InitListener;Z)V", __args);
			} finally {
				// All three wrappers stay reachable until after the Java call, and the finally
				// block makes this hold even when the call throws.
				GC.KeepAlive (context);
				GC.KeepAlive (initSettings);
				GC.KeepAlive (initListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/method[@name='makeLoader' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("makeLoader", "(Landroid/content/Context;)Lcom/facebook/ads/internal/dynamicloading/DynamicLoader;", "")]
		public static unsafe global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader MakeLoader (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a null Java reference before the JNI call.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("makeLoader.(Landroid/content/Context;)Lcom/facebook/ads/internal/dynamicloading/DynamicLoader;", __args);
				// The returned loader is wrapped the same way as in the DynamicLoader getter, with
				// ownership of the local reference moving to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/method[@name='makeLoader' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("makeLoader", "(Landroid/content/Context;Z)Lcom/facebook/ads/internal/dynamicloading/DynamicLoader;", "")]
		public static unsafe global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader MakeLoader (global::Android.Content.Context context, bool maybeInitInternally)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// This overload differs from the single-argument one only in this extra boolean,
				// which is passed to Java unchanged.
				__args [1] = new JniArgumentValue (maybeInitInternally);
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("makeLoader.(Landroid/content/Context;Z)Lcom/facebook/ads/internal/dynamicloading/DynamicLoader;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					// Keeps the context wrapper alive until the Java call has finished.
					GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/method[@name='makeLoaderUnsafe' and count(parameter)=0]"
		[Register ("makeLoaderUnsafe", "()Lcom/facebook/ads/internal/dynamicloading/DynamicLoader;", "")]
		public static unsafe global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader MakeLoaderUnsafe ()
		{
			try {
				// Unlike the MakeLoader overloads, this takes no context and sends a null argument
				// array.
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("makeLoaderUnsafe.()Lcom/facebook/ads/internal/dynamicloading/DynamicLoader;", null);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DynamicLoaderFactory']/method[@name='setUseLegacyClassLoader' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUseLegacyClassLoader", "(Z)V", "")]
		public static unsafe void SetUseLegacyClassLoader (bool useLegacyClassLoader)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (useLegacyClassLoader);
				// The flag is only stored on the Java side, and nothing here records which loader
				// choice is in effect.
				_members.StaticMethods.InvokeVoidMethod ("setUseLegacyClassLoader.(Z)V", __args);
			} finally {
			}
		}

	}
}
