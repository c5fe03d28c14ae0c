using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Runtime;
using Com.Facebook.Ads;
using Com.Facebook.Ads.Internal.Api;
using Com.Facebook.Ads.Internal.Dynamicloading;
using StandIn;
using Xunit;

/// <summary>The ad SDK's binding (001) run on the stand-in JNI runtime and the SDK's stand-in Java side.</summary>
public class BindingTests
{
	/// <summary>A managed listener acting as its own Java object; Java reaches it through the connectors.</summary>
	sealed class Listener : Java.Lang.Object, IInterstitialAdListener, IRewardedVideoAdListener
	{
		/// <summary>
		/// Names of the callbacks in arrival order; tests compare the whole list, so an extra or
		/// reordered callback fails them.
		/// </summary>
		public readonly List<string> Calls = new List<string>();
		/// <summary>
		/// The ad passed to the latest load or error callback; tests check with Same that the
		/// binding hands back the very managed ad that was loaded, not a new wrapper.
		/// </summary>
		public IAd Ad;
		public AdError Error;

		public void OnAdClicked(IAd p0) => Calls.Add("clicked");
		public void OnAdLoaded(IAd p0) { Ad = p0; Calls.Add("loaded"); }
		public void OnError(IAd p0, AdError p1) { Ad = p0; Error = p1; Calls.Add("error"); }
		public void OnLoggingImpression(IAd p0) => Calls.Add("impression");
		public void OnInterstitialDismissed(IAd p0) => Calls.Add("dismissed");
		public void OnInterstitialDisplayed(IAd p0) => Calls.Add("displayed");
		/// <summary>
		/// The rewarded-video callbacks carry no ad, so they record only their name.
		/// </summary>
		public void OnRewardedVideoClosed() => Calls.Add("closed");
		public void OnRewardedVideoCompleted() => Calls.Add("completed");
	}

	/// <summary>
	/// Points AppData's environment variable at a new temp folder named by a GUID before creating
	/// the Activity, so each device starts with empty storage.
	/// </summary>
	static Activity Device()
	{
		var folder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable(AppData.Variable, folder);
		return new Activity();
	}

	/// <summary>A Java-side object of a class made here, implementing the given interfaces; each call is recorded with its arguments.</summary>
	static IntPtr JavaObjectRecording(List<object> calls, string[] methods, params string[] interfaces)
	{
		var c = Jvm.DefineClass("test/Recording" + Guid.NewGuid().ToString("N"), null, interfaces);
		// Each handler records the method name cut at its '(' (so
		// "onAdLoaded(Lcom/facebook/ads/Ad;)V" gives "onAdLoaded"), then its arguments, and
		// returns null as a void method does.
		foreach (var m in methods)
			c.On(m, (self, args) => { calls.Add(m.Substring(0, m.IndexOf('('))); calls.AddRange(args); return null; });
		return Jvm.NewRef(new JavaObject(c));
	}

	[Fact]
	public void F1_Initialize_MarksTheSdkInitialisedOnTheMainLoop()
	{
		MainLoop.Reset();
		var context = Device();

		AudienceNetworkAds.Initialize(context);
		// Read straight after Initialize to show the flag stays false until the posted work runs.
		var init = DynamicLoaderFactory.MakeLoader(context).InitApi;
		Assert.False(init.IsInitialized);

		MainLoop.RunUntilIdle();
		Assert.True(init.IsInitialized);
	}

	[Fact]
	public void F2_Interstitial_LoadThenShow_ReachesTheManagedListener()
	{
		MainLoop.Reset();
		var context = Device();
		var listener = new Listener();
		var ad = new InterstitialAd(context, "interstitial_placement");

		// LoadAd only posts its result: nothing is recorded until the loop is pumped.
		ad.LoadAd(ad.BuildLoadAdConfig().WithAdListener(listener).Build());
		Assert.Empty(listener.Calls);
		MainLoop.RunUntilIdle();
		Assert.Equal(new[] { "loaded" }, listener.Calls);
		Assert.Same(ad, listener.Ad);
		Assert.True(ad.IsAdLoaded);

		Assert.True(ad.Show());
		MainLoop.RunUntilIdle();
		// Show adds displayed, impression and dismissed after loaded, in that order, and leaves
		// the ad unloaded.
		Assert.Equal(new[] { "loaded", "displayed", "impression", "dismissed" }, listener.Calls);
		Assert.False(ad.IsAdLoaded);
	}

	[Fact]
	public void F3_RewardedVideo_LoadThenShow_CompletesThenCloses()
	{
		MainLoop.Reset();
		var context = Device();
		var listener = new Listener();
		var ad = new RewardedVideoAd(context, "rewarded_placement");

		ad.LoadAd(ad.BuildLoadAdConfig().WithAdListener(listener).Build());
		MainLoop.RunUntilIdle();
		Assert.True(ad.IsAdLoaded);

		Assert.True(ad.Show());
		MainLoop.RunUntilIdle();
		// A rewarded video reports no displayed call; impression comes before completed and
		// closed.
		Assert.Equal(new[] { "loaded", "impression", "completed", "closed" }, listener.Calls);
		Assert.Same(ad, listener.Ad);
	}

	[Fact]
	public void F4_RewardedInterstitialInvokers_ForwardToAJavaSideListener()
	{
		MainLoop.Reset();
		var context = Device();
		var calls = new List<object>();
		var handle = JavaObjectRecording(calls,
			new[] { "onAdLoaded(Lcom/facebook/ads/Ad;)V", "onRewardedInterstitialCompleted()V", "onRewardedInterstitialActivityDestroyed()V", "onRewardServerSuccess()V" },
			"com/facebook/ads/S2SRewardedInterstitialAdExtendedListener");
		var ad = new InterstitialAd(context, "placement");

		// Each line wraps the same Java handle as a different listener interface and calls one
		// method through that interface's invoker.
		Java.Lang.Object.GetObject<IRewardedInterstitialAdListener>(handle, JniHandleOwnership.DoNotTransfer).OnAdLoaded(ad);
		Java.Lang.Object.GetObject<IRewardedInterstitialAdListener>(handle, JniHandleOwnership.DoNotTransfer).OnRewardedInterstitialCompleted();
		Java.Lang.Object.GetObject<IRewardedInterstitialAdExtendedListener>(handle, JniHandleOwnership.DoNotTransfer).OnRewardedInterstitialActivityDestroyed();
		// Only this last wrap takes over the local ref; the earlier ones use DoNotTransfer, so the
		// handle stays valid for the next line.
		Java.Lang.Object.GetObject<IS2SRewardedInterstitialAdExtendedListener>(handle, JniHandleOwnership.TransferLocalRef).OnRewardServerSuccess();

		// The ad arrives on the Java side as the object behind ad.Handle, so it is compared
		// through Jvm.Deref.
		Assert.Equal(new[] { "onAdLoaded", Jvm.Deref(ad.Handle), "onRewardedInterstitialCompleted", "onRewardedInterstitialActivityDestroyed", "onRewardServerSuccess" }, calls);
	}

	[Fact]
	public void F5_DynamicLoader_InitApi_AndInitSettingsBuilder_RunThroughTheBinding()
	{
		MainLoop.Reset();
		var context = Device();

		var loader = DynamicLoaderFactory.MakeLoader(context);
		// MakeLoader also sets the factory's shared DynamicLoader.
		Assert.Same(loader, DynamicLoaderFactory.DynamicLoader);
		var init = loader.InitApi;
		init.Initialize(context, null, null, InitApi.InitTypePublicApi);
		Assert.False(init.IsInitialized);
		MainLoop.RunUntilIdle();
		Assert.True(init.IsInitialized);

		// A second device with its own folder shows that InitSettingsBuilder initialises the
		// loader for the context it was given.
		var other = Device();
		var builder = new InitSettingsBuilder(other);
		// Each With call returns the same builder, and a null init listener is accepted.
		Assert.Same(builder, builder.WithMediationService("mediation").WithPlacementIds(new[] { "a", "b" }).WithInitListener(null));
		builder.Initialize();
		MainLoop.RunUntilIdle();
		Assert.True(DynamicLoaderFactory.MakeLoader(other).InitApi.IsInitialized);
	}

	[Fact]
	public void Invoker_RefusesAJavaObjectThatDoesNotImplementItsInterface()
	{
		MainLoop.Reset();
		var handle = JavaObjectRecording(new List<object>(), new string[0], "com/facebook/ads/AdListener");

		// The Java object implements only AdListener, so asking for the interstitial listener
		// interface must throw InvalidCastException.
		Assert.Throws<InvalidCastException>(() => Java.Lang.Object.GetObject<IInterstitialAdListener>(handle, JniHandleOwnership.DoNotTransfer));
	}

	[Fact]
	public void Interstitial_WithoutPlacement_ReportsAnErrorAndCannotShow()
	{
		MainLoop.Reset();
		var context = Device();
		var listener = new Listener();
		// An empty placement id makes the load fail.
		var ad = new InterstitialAd(context, "");

		ad.LoadAd(ad.BuildLoadAdConfig().WithAdListener(listener).Build());
		MainLoop.RunUntilIdle();

		// Only the error callback arrives, with an AdError and the same ad; Show then returns
		// false because nothing loaded.
		Assert.Equal(new[] { "error" }, listener.Calls);
		Assert.NotNull(listener.Error);
		Assert.Same(ad, listener.Ad);
		Assert.False(ad.Show());
	}
}
