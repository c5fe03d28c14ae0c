// Stand-in for the ad SDK's Java side: a plain ad service (it shows nothing) whose classes live in
// the stand-in Java VM, reached by the SDK's C# binding through JNI. Initialisation, loads and
// shows answer their listeners later on the main loop (StandIn.MainLoop), never inside the call.
// Any non-empty placement id has an ad to fill it.
using System;
using System.Collections.Generic;

namespace StandIn
{
	static class AdsJava
	{
		const string Ads = "com/facebook/ads/";
		const string Api = "com/facebook/ads/internal/api/";
		const string Loading = "com/facebook/ads/internal/dynamicloading/";
		const string Context = "Landroid/content/Context;";
		const string ListenerArg = "Lcom/facebook/ads/AudienceNetworkAds$InitListener;";
		const string BundleArg = "Lcom/facebook/ads/internal/settings/MultithreadedBundleWrapper;";
		const string AdArg = "(Lcom/facebook/ads/Ad;)V";
		// InitApi's init types.
		const int ContentProvider = 0, PublicApi = 1, InternalApi = 3;

		sealed class InitState : JavaObject
		{
			public InitState(JavaClass c) : base(c) { }
			public bool Initialized;
			public int InitType;
			public object Settings;
		}

		sealed class Loader : JavaObject
		{
			public Loader(JavaClass c) : base(c) { }
			public InitState Init;
		}

		sealed class Settings : JavaObject
		{
			public Settings(JavaClass c) : base(c) { }
			public object Context, Listener, Placements;
			public string Mediation;
		}

		sealed class Ad : JavaObject
		{
			public Ad(JavaClass c) : base(c) { }
			public object Context, Listener;
			public string Placement;
			public bool Loaded, Destroyed;
		}

		sealed class LoadConfig : JavaObject
		{
			public LoadConfig(JavaClass c) : base(c) { }
			public Ad Ad;
			public object Listener;
			public string Bid;
		}

		sealed class Values : JavaObject
		{
			public Values(JavaClass c, params object[] values) : base(c) { Of = values; }
			public readonly object[] Of;
		}

		static readonly Dictionary<object, Loader> loaders = new Dictionary<object, Loader>(ReferenceEqualityComparer.Instance);
		static Loader current;
		static bool fallback_mode, legacy_class_loader;

		/// <summary>The loader of an app context, made on first use.</summary>
		static Loader LoaderFor(object context)
		{
			if (context == null) throw new ArgumentNullException(nameof(context), "A context is required");
			lock (loaders)
			{
				if (!loaders.TryGetValue(context, out var loader))
				{
					loader = (Loader) New(Loading + "DynamicLoaderImpl");
					loader.Init = (InitState) New(Api + "InitApiImpl");
					loaders[context] = loader;
				}
				return current = loader;
			}
		}

		static JavaObject New(string name)
		{
			var c = Jvm.FindClass(name);
			return c.Allocate(c);
		}

		/// <summary>Initialises later, then tells the listener (if any) the result.</summary>
		static void Initialize(InitState init, object settings, object listener, int initType)
		{
			init.Settings = settings ?? init.Settings;
			init.InitType = initType;
			MainLoop.Post(() =>
			{
				init.Initialized = true;
				// Initialisation is always reported as a success here, while the real SDK can hand
				// the listener an InitResult that failed.
				if (listener != null)
					Jvm.Invoke(listener, "onInitialized", "(Lcom/facebook/ads/AudienceNetworkAds$InitResult;)V",
						new Values(Jvm.FindClass(Ads + "AudienceNetworkAds$InitResult"), true, "Initialized"));
			});
		}

		static void MaybeInit(object context)
		{
			var init = LoaderFor(context).Init;
			if (!init.Initialized) Initialize(init, null, null, InternalApi);
		}

		/// <summary>Calls the ad's listener later, unless the ad is destroyed by then.</summary>
		static void Later(Ad ad, string name, string signature, params object[] args) => MainLoop.Post(() =>
		{
			if (!ad.Destroyed && ad.Listener != null) Jvm.Invoke(ad.Listener, name, signature, args);
		});

		internal static void Define()
		{
			Jvm.DefineClass(Ads + "AdError", null)
				.On("getErrorCode()I", (o, a) => ((Values) o).Of[0])
				.On("getErrorMessage()Ljava/lang/String;", (o, a) => ((Values) o).Of[1]);
			Jvm.DefineClass(Ads + "AudienceNetworkAds$InitResult", null)
				.On("isSuccess()Z", (o, a) => ((Values) o).Of[0])
				.On("getMessage()Ljava/lang/String;", (o, a) => ((Values) o).Of[1]);

			Jvm.DefineClass(Ads + "AudienceNetworkAds", null)
				.On("initialize(" + Context + ")V", (o, a) => { Initialize(LoaderFor(a[0]).Init, null, null, PublicApi); return null; })
				.On("isInitialized(" + Context + ")Z", (o, a) => LoaderFor(a[0]).Init.Initialized);

			var factory = Jvm.DefineClass(Loading + "DynamicLoaderFactory", null)
				.On("makeLoader(" + Context + ")L" + Loading + "DynamicLoader;", (o, a) => LoaderFor(a[0]))
				.On("makeLoader(" + Context + "Z)L" + Loading + "DynamicLoader;", (o, a) =>
				{
					var loader = LoaderFor(a[0]);
					if ((bool) a[1]) MaybeInit(a[0]);
					return loader;
				})
				.On("makeLoaderUnsafe()L" + Loading + "DynamicLoader;", (o, a) => current)
				.On("getDynamicLoader()L" + Loading + "DynamicLoader;", (o, a) => current)
				.On("isFallbackMode()Z", (o, a) => fallback_mode)
				.On("setFallbackMode(Z)V", (o, a) => { fallback_mode = (bool) a[0]; return null; })
				.On("setUseLegacyClassLoader(Z)V", (o, a) => { legacy_class_loader = (bool) a[0]; return null; })
				.On("initialize(" + Context + BundleArg + ListenerArg + "Z)V", (o, a) =>
				{
					Initialize(LoaderFor(a[0]).Init, a[1], a[2], (bool) a[3] ? ContentProvider : PublicApi);
					return null;
				});
			factory.StaticFields["LOAD_FROM_ASSETS"] = false;

			Jvm.DefineClass(Loading + "DynamicLoaderImpl", null, Loading + "DynamicLoader")
				.On("getInitApi()L" + Api + "InitApi;", (o, a) => ((Loader) o).Init)
				.On("maybeInitInternally(" + Context + ")V", (o, a) => { MaybeInit(a[0]); return null; })
				.Allocate = c => new Loader(c);

			Jvm.DefineClass(Api + "InitApiImpl", null, Api + "InitApi")
				.On("isInitialized()Z", (o, a) => ((InitState) o).Initialized)
				.On("initialize(" + Context + BundleArg + ListenerArg + "I)V", (o, a) => { Initialize((InitState) o, a[1], a[2], (int) a[3]); return null; })
				.On("onAdLoadInvoked(" + Context + ")V", (o, a) => { MaybeInit(a[0]); return null; })
				.On("onContentProviderCreated(" + Context + ")V", (o, a) => { Initialize((InitState) o, null, null, ContentProvider); return null; })
				.Allocate = c => new InitState(c);

			Jvm.DefineClass("com/facebook/ads/internal/settings/MultithreadedBundleWrapper", null).Allocate = c => new Settings(c);
			const string builder = "L" + Api + "InitSettingsBuilder;";
			Jvm.DefineClass(Api + "InitSettingsBuilder", null, Ads + "AudienceNetworkAds$InitSettingsBuilder")
				.On("<init>(" + Context + ")V", (o, a) => { ((Settings) o).Context = a[0]; return null; })
				.On("withInitListener(" + ListenerArg + ")" + builder, (o, a) => { ((Settings) o).Listener = a[0]; return o; })
				.On("withMediationService(Ljava/lang/String;)" + builder, (o, a) => { ((Settings) o).Mediation = (string) a[0]; return o; })
				.On("withPlacementIds(Ljava/util/List;)" + builder, (o, a) => { ((Settings) o).Placements = a[0]; return o; })
				.On("initialize()V", (o, a) =>
				{
					var s = (Settings) o;
					var bundle = (Settings) New("com/facebook/ads/internal/settings/MultithreadedBundleWrapper");
					bundle.Mediation = s.Mediation;
					bundle.Placements = s.Placements;
					Initialize(LoaderFor(s.Context).Init, bundle, s.Listener, PublicApi);
					return null;
				})
				.Allocate = c => new Settings(c);

			Jvm.DefineClass(Loading + "DexLoadErrorReporter", null)
				.On("reportDexLoadingIssue(" + Context + "Ljava/lang/String;D)V", (o, a) =>
				{
					if (Random.Shared.NextDouble() < (double) a[2]) Console.Error.WriteLine("Dex loading issue: " + a[1]);
					return null;
				});

			DefineAd("InterstitialAd", "InterstitialAdLoadConfigBuilder", "InterstitialLoadAdConfig", "InterstitialAdListener", ad =>
			{
				Later(ad, "onInterstitialDisplayed", AdArg, ad);
				Later(ad, "onLoggingImpression", AdArg, ad);
				Later(ad, "onInterstitialDismissed", AdArg, ad);
			});
			DefineAd("RewardedVideoAd", "RewardedVideoAdLoadConfigBuilder", "RewardedVideoLoadAdConfig", "RewardedVideoAdListener", ad =>
			{
				Later(ad, "onLoggingImpression", AdArg, ad);
				Later(ad, "onRewardedVideoCompleted", "()V");
				Later(ad, "onRewardedVideoClosed", "()V");
			});
		}

		/// <summary>A full-screen ad class with its load config builder and config.</summary>
		static void DefineAd(string name, string builderName, string configName, string listenerName, Action<Ad> show)
		{
			string builder = Ads + name + "$" + builderName, config = Ads + name + "$" + configName;
			Jvm.DefineClass(Api + name + "LoadConfig", null, config).Allocate = c => new LoadConfig(c);
			Jvm.DefineClass(Api + name + "LoadConfigBuilder", null, builder)
				.On("withAdListener(L" + Ads + listenerName + ";)L" + builder + ";", (o, a) => { ((LoadConfig) o).Listener = a[0]; return o; })
				.On("withBid(Ljava/lang/String;)L" + Ads + "Ad$LoadConfigBuilder;", (o, a) => { ((LoadConfig) o).Bid = (string) a[0]; return o; })
				.On("build()L" + config + ";", (o, a) =>
				{
					var b = (LoadConfig) o;
					var built = (LoadConfig) New(Api + name + "LoadConfig");
					(built.Ad, built.Listener, built.Bid) = (b.Ad, b.Listener, b.Bid);
					return built;
				})
				.Allocate = c => new LoadConfig(c);

			Func<object, object[], object> load = (o, a) =>
			{
				var ad = (Ad) o;
				if (ad.Destroyed) return null;
				if (a.Length > 0) ad.Listener = ((LoadConfig) a[0]).Listener;
				if (string.IsNullOrEmpty(ad.Placement))
				{
					Later(ad, "onError", "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V", ad, new Values(Jvm.FindClass(Ads + "AdError"), 1, "Invalid placement id"));
					return null;
				}
				MaybeInit(ad.Context);
				// No request goes out: the real SDK fetches the ad over the network, so onAdLoaded
				// can come late or give way to onError with no fill, whereas here it follows on
				// the main loop unless the ad is destroyed first.
				MainLoop.Post(() => ad.Loaded = !ad.Destroyed);
				Later(ad, "onAdLoaded", AdArg, ad);
				return null;
			};
			Jvm.DefineClass(Ads + name, null, Ads + "FullScreenAd")
				.On("<init>(" + Context + "Ljava/lang/String;)V", (o, a) => { ((Ad) o).Context = a[0]; ((Ad) o).Placement = (string) a[1]; return null; })
				.On("buildLoadAdConfig()L" + builder + ";", (o, a) =>
				{
					var b = (LoadConfig) New(Api + name + "LoadConfigBuilder");
					b.Ad = (Ad) o;
					return b;
				})
				.On("loadAd(L" + config + ";)V", load)
				.On("loadAd()V", load)
				.On("isAdLoaded()Z", (o, a) => ((Ad) o).Loaded)
				.On("isAdInvalidated()Z", (o, a) => ((Ad) o).Destroyed)
				.On("getPlacementId()Ljava/lang/String;", (o, a) => ((Ad) o).Placement)
				.On("setExtraHints(Lcom/facebook/ads/ExtraHints;)V", (o, a) => null)
				.On("show()Z", (o, a) =>
				{
					var ad = (Ad) o;
					if (!ad.Loaded || ad.Destroyed) return false;
					ad.Loaded = false;
					// Showing only posts the listener's callbacks, so an interstitial is
					// dismissed, and a rewarded video completed and closed, without any user
					// action, whereas the real SDK opens a full-screen ad and waits for the user
					// to finish or close it.
					show(ad);
					return true;
				})
				.On("destroy()V", (o, a) =>
				{
					var ad = (Ad) o;
					(ad.Destroyed, ad.Loaded, ad.Listener) = (true, false, null);
					return null;
				})
				.Allocate = c => new Ad(c);
		}
	}
}
