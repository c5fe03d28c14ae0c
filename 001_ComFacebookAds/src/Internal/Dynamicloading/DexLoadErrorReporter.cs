/*
 * Lets .NET code report a dex-loading problem to a Java class through JNI. ReportDexLoadingIssue
 * turns its context, error text and sampling rate into a three-slot JNI argument array and calls
 * the Java static method whose name and signature match the Register attribute. Every lookup goes
 * through the single _members table, keyed by the JNI class name. class_ref and the threshold
 * overrides also read their values from that table. The public constructor creates a new Java
 * object only when no handle is bound yet, while the protected one wraps a reference that already
 * exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads.Internal.Dynamicloading
{
	[Register("com/facebook/ads/internal/dynamicloading/DexLoadErrorReporter", DoNotGenerateAcw=true)]
	public class DexLoadErrorReporter : global::Java.Lang.Object {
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
		/// Wraps an existing Java reference, and transfer decides whether this wrapper takes
		/// ownership of that reference or leaves it with the caller.
		/// </summary>
		protected DexLoadErrorReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/internal/dynamicloading/DexLoadErrorReporter", typeof (DexLoadErrorReporter));
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DexLoadErrorReporter']/field[@name='SAMPLING']"
		[Register ("SAMPLING")]
		public const double Sampling = (double) 0.1;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DexLoadErrorReporter']/constructor"
		[Register (".ctor", "()V", "")]
		public unsafe DexLoadErrorReporter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so creating a second Java
			// object here would orphan it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than the declared class lets the instance be
				// created for the actual, possibly derived, managed type.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef hands the local reference to this wrapper, so no separate
				// DeleteLocalRef is needed afterwards.
				SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/class[@name='DexLoadErrorReporter']/method[@name='reportDexLoadingIssue' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='double']]"
		[Register ("reportDexLoadingIssue", "(Landroid/content/Context;Ljava/lang/String;D)V", "")]
		public static unsafe void ReportDexLoadingIssue (global::Android.Content.Context context, string error, double sampling)
		{
			// Creates a Java string as a local reference, which the finally block below must free
			// whether or not the call throws.
			IntPtr native_error = JNIEnv.NewString (error);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null context is sent as a null Java reference rather than failing on the
				// managed side.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_error);
				// The sampling value is passed through unchanged as a JNI double, and the Sampling
				// constant of 0.1 is one value a caller can supply.
				__args [2] = new JniArgumentValue (sampling);
				_members.StaticMethods.InvokeVoidMethod ("reportDexLoadingIssue.(Landroid/content/Context;Ljava/lang/String;D)V", __args);
			} finally {
					// Deleting the local string reference keeps the JNI local table from filling
					// on repeated calls, and KeepAlive keeps the context wrapper reachable until
					// the Java call has returned.
					JNIEnv.DeleteLocalRef (native_error);
					// Just to ensure the rooting is maintained
					GC.KeepAlive (context);
			}
		}

	}
}
