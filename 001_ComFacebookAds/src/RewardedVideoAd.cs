using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']"
	[global::Android.Runtime.Register ("com/facebook/ads/RewardedVideoAd", DoNotGenerateAcw=true)]
	public partial class RewardedVideoAd : global::Java.Lang.Object, global::Com.Facebook.Ads.IFullScreenAd {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads']/interface[@name='RewardedVideoAd.RewardedVideoAdLoadConfigBuilder']"
		[Register ("com/facebook/ads/RewardedVideoAd$RewardedVideoAdLoadConfigBuilder", "", "Com.Facebook.Ads.RewardedVideoAd/IRewardedVideoAdLoadConfigBuilderInvoker")]
		public partial interface IRewardedVideoAdLoadConfigBuilder : global::Com.Facebook.Ads.IAdLoadConfigBuilder {
			[Register ("build", "()Lcom/facebook/ads/RewardedVideoAd$RewardedVideoLoadAdConfig;", "GetBuildHandler:Com.Facebook.Ads.RewardedVideoAd/IRewardedVideoAdLoadConfigBuilderInvoker, FBAds_SDK")]
			new global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoLoadAdConfig Build ();

			/// <summary>
			/// Returns a builder, so calls can be chained before Build.
			/// </summary>
			[Register ("withAdListener", "(Lcom/facebook/ads/RewardedVideoAdListener;)Lcom/facebook/ads/RewardedVideoAd$RewardedVideoAdLoadConfigBuilder;", "GetWithAdListener_Lcom_facebook_ads_RewardedVideoAdListener_Handler:Com.Facebook.Ads.RewardedVideoAd/IRewardedVideoAdLoadConfigBuilderInvoker, FBAds_SDK")]
			global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoAdLoadConfigBuilder WithAdListener (global::Com.Facebook.Ads.IRewardedVideoAdListener p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads']/interface[@name='RewardedVideoAd.RewardedVideoLoadAdConfig']"
		[Register ("com/facebook/ads/RewardedVideoAd$RewardedVideoLoadAdConfig", "", "Com.Facebook.Ads.RewardedVideoAd/IRewardedVideoLoadAdConfigInvoker")]
		public partial interface IRewardedVideoLoadAdConfig : global::Com.Facebook.Ads.IAdLoadAdConfig {
		}

		[Register ("com/facebook/ads/RewardedVideoAd$RewardedVideoAdShowConfigBuilder", "", "Com.Facebook.Ads.RewardedVideoAd/IRewardedVideoAdShowConfigBuilderInvoker")]
		public partial interface IRewardedVideoAdShowConfigBuilder : IJavaObject {
		}

		[Register ("com/facebook/ads/RewardedVideoAd$RewardedVideoShowAdConfig", "", "Com.Facebook.Ads.RewardedVideoAd/IRewardedVideoShowAdConfigInvoker")]
		public partial interface IRewardedVideoShowAdConfig : IJavaObject {
		}

		[global::Android.Runtime.Register ("com/facebook/ads/RewardedVideoAd$RewardedVideoAdLoadConfigBuilder", DoNotGenerateAcw=true)]
		internal partial class IRewardedVideoAdLoadConfigBuilderInvoker : global::Java.Lang.Object, IRewardedVideoAdLoadConfigBuilder {
			/// <summary>
			/// Same layout as the listener invokers: java_class_ref for Validate, and a
			/// per-instance global class_ref for method lookup that Dispose releases.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/RewardedVideoAd$RewardedVideoAdLoadConfigBuilder", typeof (IRewardedVideoAdLoadConfigBuilderInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.RewardedVideoAd.RewardedVideoAdLoadConfigBuilder"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IRewardedVideoAdLoadConfigBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Promotes the runtime class to a global reference and frees the local one right
				// away, as in the listener invokers.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			IntPtr id_build;
			public unsafe global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoLoadAdConfig Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/facebook/ads/RewardedVideoAd$RewardedVideoLoadAdConfig;");
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns and frees it.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoLoadAdConfig> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Satisfies the base builder interface by forwarding to the typed Build, so both paths
			/// reach the same Java method.
			/// </summary>
			global::Com.Facebook.Ads.IAdLoadAdConfig global::Com.Facebook.Ads.IAdLoadConfigBuilder.Build ()
			{
				return Build ();
			}

			IntPtr id_withAdListener_Lcom_facebook_ads_RewardedVideoAdListener_;
			public unsafe global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoAdLoadConfigBuilder WithAdListener (global::Com.Facebook.Ads.IRewardedVideoAdListener p0)
			{
				if (id_withAdListener_Lcom_facebook_ads_RewardedVideoAdListener_ == IntPtr.Zero)
					id_withAdListener_Lcom_facebook_ads_RewardedVideoAdListener_ = JNIEnv.GetMethodID (class_ref, "withAdListener", "(Lcom/facebook/ads/RewardedVideoAdListener;)Lcom/facebook/ads/RewardedVideoAd$RewardedVideoAdLoadConfigBuilder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The Java method returns a builder. TransferLocalRef makes the returned wrapper
				// the owner of that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoAdLoadConfigBuilder> (JNIEnv.CallObjectMethod (Handle, id_withAdListener_Lcom_facebook_ads_RewardedVideoAdListener_, __args), JniHandleOwnership.TransferLocalRef);
			}

			IntPtr id_withBid_Ljava_lang_String_;
			public unsafe global::Com.Facebook.Ads.IAdLoadConfigBuilder WithBid (string p0)
			{
				if (id_withBid_Ljava_lang_String_ == IntPtr.Zero)
					id_withBid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withBid", "(Ljava/lang/String;)Lcom/facebook/ads/Ad$LoadConfigBuilder;");
				// The Java string is a local reference owned here. The finally block frees it
				// whether or not the call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAdLoadConfigBuilder> (JNIEnv.CallObjectMethod (Handle, id_withBid_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("com/facebook/ads/RewardedVideoAd$RewardedVideoLoadAdConfig", DoNotGenerateAcw=true)]
		internal partial class IRewardedVideoLoadAdConfigInvoker : global::Java.Lang.Object, IRewardedVideoLoadAdConfig {
			/// <summary>
			/// This type has no methods of its own, so it keeps no per-instance class reference and
			/// has nothing to release in Dispose.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/RewardedVideoAd$RewardedVideoLoadAdConfig", typeof (IRewardedVideoLoadAdConfigInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.RewardedVideoAd.RewardedVideoLoadAdConfig"));
				return handle;
			}

			public IRewardedVideoLoadAdConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			}
		}

		/// <summary>
		/// Static members for the concrete Java class. Every call below looks up its method by a
		/// "name.signature" key, which must match the Register attribute text exactly or the lookup
		/// fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/RewardedVideoAd", typeof (RewardedVideoAd));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The threshold is the declared Java class itself. The interface invokers instead use
			// each instance's runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance. The transfer argument says whether this wrapper takes
		/// over the reference passed in.
		/// </summary>
		protected RewardedVideoAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/constructor[@name='RewardedVideoAd' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe RewardedVideoAd (global::Android.Content.Context context, string placementId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";

			// A handle that is already set means the Java object exists and this managed object is
			// being bound to it, so a second instance must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_placementId = JNIEnv.NewString (placementId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed to Java as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_placementId);
				// Uses GetType() rather than the declared type, so that a managed subclass gets an
				// instance of its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is attached before FinishCreateInstance, which runs the Java
				// constructor on that same instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the placement string's local reference even if construction throws.
				JNIEnv.DeleteLocalRef (native_placementId);
				// Only the raw handle of context went into the argument array. KeepAlive keeps its
				// wrapper, and with it the Java reference, alive until the call has finished.
				GC.KeepAlive (context);
			}
		}

		public virtual unsafe bool IsAdInvalidated {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='isAdInvalidated' and count(parameter)=0]"
			[Register ("isAdInvalidated", "()Z", "")]
			get {
				// Reads state from the Java object on every access. Nothing is cached on the
				// managed side.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAdInvalidated.()Z", this, null);
			}
		}

		public virtual unsafe bool IsAdLoaded {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='isAdLoaded' and count(parameter)=0]"
			[Register ("isAdLoaded", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAdLoaded.()Z", this, null);
			}
		}

		public virtual unsafe string PlacementId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='getPlacementId' and count(parameter)=0]"
			[Register ("getPlacementId", "()Ljava/lang/String;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPlacementId.()Ljava/lang/String;", this, null);
				// TransferLocalRef lets GetString free the returned local reference after copying
				// the characters.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='buildLoadAdConfig' and count(parameter)=0]"
		[Register ("buildLoadAdConfig", "()Lcom/facebook/ads/RewardedVideoAd$RewardedVideoAdLoadConfigBuilder;", "")]
		public virtual unsafe global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoAdLoadConfigBuilder BuildLoadAdConfig ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildLoadAdConfig.()Lcom/facebook/ads/RewardedVideoAd$RewardedVideoAdLoadConfigBuilder;", this, null);
			// The caller receives a builder that owns the returned local reference. Chain it with
			// WithAdListener and Build, then pass the result to LoadAd.
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoAdLoadConfigBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='buildShowAdConfig' and count(parameter)=0]"
		[Register ("buildShowAdConfig", "()Lcom/facebook/ads/FullScreenAd$ShowConfigBuilder;", "")]
		public virtual unsafe global::Com.Facebook.Ads.IFullScreenAdShowConfigBuilder BuildShowAdConfig ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildShowAdConfig.()Lcom/facebook/ads/FullScreenAd$ShowConfigBuilder;", this, null);
			// The show builder is typed by the FullScreenAd interface, which matches the Java
			// signature.
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IFullScreenAdShowConfigBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "")]
		public virtual unsafe void Destroy ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='loadAd' and count(parameter)=0]"
		[Register ("loadAd", "()V", "")]
		public virtual unsafe void LoadAd ()
		{
			// This is the no-argument overload. The overload below carries a config built from
			// BuildLoadAdConfig.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='loadAd' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.RewardedVideoAd.RewardedVideoLoadAdConfig']]"
		[Register ("loadAd", "(Lcom/facebook/ads/RewardedVideoAd$RewardedVideoLoadAdConfig;)V", "")]
		public virtual unsafe void LoadAd (global::Com.Facebook.Ads.RewardedVideoAd.IRewardedVideoLoadAdConfig p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null config is passed to Java as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.(Lcom/facebook/ads/RewardedVideoAd$RewardedVideoLoadAdConfig;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, because only its raw handle was
				// placed in the argument slot.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='setExtraHints' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.ExtraHints']]"
		[Obsolete ("deprecated")]
		[Register ("setExtraHints", "(Lcom/facebook/ads/ExtraHints;)V", "")]
		public virtual unsafe void SetExtraHints (global::Com.Facebook.Ads.ExtraHints p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null p0 becomes a Java null. The KeepAlive that follows serves the same
				// purpose as in LoadAd.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setExtraHints.(Lcom/facebook/ads/ExtraHints;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/class[@name='RewardedVideoAd']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()Z", "")]
		public virtual unsafe bool Show ()
		{
			// Returns the Java method's boolean unchanged.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("show.()Z", this, null);
		}

		/// <summary>
		/// This explicit implementation forwards to the public virtual method, so an override in a
		/// subclass is also used when the call comes through the interface.
		/// </summary>
		global::Com.Facebook.Ads.IAdLoadConfigBuilder global::Com.Facebook.Ads.IFullScreenAd.BuildLoadAdConfig ()
		{
			return BuildLoadAdConfig ();
		}
	}
}
