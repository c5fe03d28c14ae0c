/*
 * Exposes a Java ads-SDK loader interface to C# as a binding: each member is tied by its Register
 * attribute to a Java method name and JNI signature, and to a handler-getter on the invoker type
 * named on the interface. When a Java object implementing the interface reaches managed code, the
 * runtime wraps it in that invoker, so calls on these members go out through JNI to the Java
 * method. Each factory member takes the public ad object, a Context or string arguments and
 * returns an internal API object. Java overloads that share a name, such as the two
 * createAdViewApi forms, are told apart only by their JNI signatures, so the descriptor strings
 * must match the Java declarations exactly or the method lookup fails at run time.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Ads.Internal.Dynamicloading
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']"
	[Register ("com/facebook/ads/internal/dynamicloading/DynamicLoader", "", "Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker")]
	public interface IDynamicLoader : IJavaObject
	{
		/// <summary>
		/// Bound as a read-only property because the Java member is the no-argument getter
		/// getInitApi. Its JNI signature takes nothing and returns the InitApi interface type, so
		/// no setter exists to bind. Any managed implementation only has to supply the get
		/// accessor, which the Register attribute exposes to Java under the getter's name.
		/// </summary>
		Com.Facebook.Ads.Internal.Api.IInitApi InitApi {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='getInitApi' and count(parameter)=0]"
			[Register ("getInitApi", "()Lcom/facebook/ads/internal/api/InitApi;", "GetGetInitApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAdCompanionViewApi' and count(parameter)=0]"
		[Register ("createAdCompanionViewApi", "()Lcom/facebook/ads/internal/api/AdCompanionViewApi;", "GetCreateAdCompanionViewApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAdCompanionViewApi CreateAdCompanionViewApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAdOptionsView' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.facebook.ads.NativeAdBase'] and parameter[3][@type='com.facebook.ads.NativeAdLayout'] and parameter[4][@type='com.facebook.ads.AdOptionsView']]"
		[Register ("createAdOptionsView", "(Landroid/content/Context;Lcom/facebook/ads/NativeAdBase;Lcom/facebook/ads/NativeAdLayout;Lcom/facebook/ads/AdOptionsView;)Lcom/facebook/ads/internal/api/AdOptionsViewApi;", "GetCreateAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAdOptionsViewApi CreateAdOptionsView (Android.Content.Context p0, Com.Facebook.Ads.NativeAdBase p1, Com.Facebook.Ads.NativeAdLayout p2, Com.Facebook.Ads.AdOptionsView p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAdOptionsView' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.facebook.ads.NativeAdBase'] and parameter[3][@type='com.facebook.ads.NativeAdLayout'] and parameter[4][@type='com.facebook.ads.AdOptionsView.Orientation'] and parameter[5][@type='int'] and parameter[6][@type='com.facebook.ads.AdOptionsView']]"
		[Register ("createAdOptionsView", "(Landroid/content/Context;Lcom/facebook/ads/NativeAdBase;Lcom/facebook/ads/NativeAdLayout;Lcom/facebook/ads/AdOptionsView$Orientation;ILcom/facebook/ads/AdOptionsView;)Lcom/facebook/ads/internal/api/AdOptionsViewApi;", "GetCreateAdOptionsView_Landroid_content_Context_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAdLayout_Lcom_facebook_ads_AdOptionsView_Orientation_ILcom_facebook_ads_AdOptionsView_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAdOptionsViewApi CreateAdOptionsView (Android.Content.Context p0, Com.Facebook.Ads.NativeAdBase p1, Com.Facebook.Ads.NativeAdLayout p2, Com.Facebook.Ads.AdOptionsView.Orientation p3, int p4, Com.Facebook.Ads.AdOptionsView p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAdSettingsApi' and count(parameter)=0]"
		[Register ("createAdSettingsApi", "()Lcom/facebook/ads/internal/api/AdSettingsApi;", "GetCreateAdSettingsApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAdSettingsApi CreateAdSettingsApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAdSizeApi' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("createAdSizeApi", "(I)Lcom/facebook/ads/internal/api/AdSizeApi;", "GetCreateAdSizeApi_IHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAdSizeApi CreateAdSizeApi (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAdViewApi' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.ads.AdSize'] and parameter[4][@type='com.facebook.ads.internal.api.AdViewParentApi'] and parameter[5][@type='com.facebook.ads.AdView']]"
		[Register ("createAdViewApi", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/AdSize;Lcom/facebook/ads/internal/api/AdViewParentApi;Lcom/facebook/ads/AdView;)Lcom/facebook/ads/internal/api/AdViewApi;", "GetCreateAdViewApi_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_AdSize_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAdViewApi CreateAdViewApi (Android.Content.Context p0, string p1, Com.Facebook.Ads.AdSize p2, Com.Facebook.Ads.Internal.Api.IAdViewParentApi p3, Com.Facebook.Ads.AdView p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAdViewApi' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.facebook.ads.internal.api.AdViewParentApi'] and parameter[5][@type='com.facebook.ads.AdView']]"
		[Register ("createAdViewApi", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/facebook/ads/internal/api/AdViewParentApi;Lcom/facebook/ads/AdView;)Lcom/facebook/ads/internal/api/AdViewApi;", "GetCreateAdViewApi_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_facebook_ads_internal_api_AdViewParentApi_Lcom_facebook_ads_AdView_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAdViewApi CreateAdViewApi (Android.Content.Context p0, string p1, string p2, Com.Facebook.Ads.Internal.Api.IAdViewParentApi p3, Com.Facebook.Ads.AdView p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAudienceNetworkActivity' and count(parameter)=2 and parameter[1][@type='com.facebook.ads.AudienceNetworkActivity'] and parameter[2][@type='com.facebook.ads.internal.api.AudienceNetworkActivityApi']]"
		[Register ("createAudienceNetworkActivity", "(Lcom/facebook/ads/AudienceNetworkActivity;Lcom/facebook/ads/internal/api/AudienceNetworkActivityApi;)Lcom/facebook/ads/internal/api/AudienceNetworkActivityApi;", "GetCreateAudienceNetworkActivity_Lcom_facebook_ads_AudienceNetworkActivity_Lcom_facebook_ads_internal_api_AudienceNetworkActivityApi_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApi CreateAudienceNetworkActivity (Com.Facebook.Ads.AudienceNetworkActivity p0, Com.Facebook.Ads.Internal.Api.IAudienceNetworkActivityApi p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createAudienceNetworkAdsApi' and count(parameter)=0]"
		[Register ("createAudienceNetworkAdsApi", "()Lcom/facebook/ads/internal/api/AudienceNetworkAdsApi;", "GetCreateAudienceNetworkAdsApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IAudienceNetworkAdsApi CreateAudienceNetworkAdsApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createBidderTokenProviderApi' and count(parameter)=0]"
		[Register ("createBidderTokenProviderApi", "()Lcom/facebook/ads/internal/api/BidderTokenProviderApi;", "GetCreateBidderTokenProviderApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IBidderTokenProviderApi CreateBidderTokenProviderApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createDefaultMediaViewVideoRendererApi' and count(parameter)=0]"
		[Register ("createDefaultMediaViewVideoRendererApi", "()Lcom/facebook/ads/internal/api/DefaultMediaViewVideoRendererApi;", "GetCreateDefaultMediaViewVideoRendererApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IDefaultMediaViewVideoRendererApi CreateDefaultMediaViewVideoRendererApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createInterstitialAd' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.ads.InterstitialAd']]"
		[Register ("createInterstitialAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/InterstitialAd;)Lcom/facebook/ads/internal/api/InterstitialAdApi;", "GetCreateInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_InterstitialAd_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IInterstitialAdApi CreateInterstitialAd (Android.Content.Context p0, string p1, Com.Facebook.Ads.InterstitialAd p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createMediaViewApi' and count(parameter)=0]"
		[Register ("createMediaViewApi", "()Lcom/facebook/ads/internal/api/MediaViewApi;", "GetCreateMediaViewApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IMediaViewApi CreateMediaViewApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createMediaViewVideoRendererApi' and count(parameter)=0]"
		[Register ("createMediaViewVideoRendererApi", "()Lcom/facebook/ads/internal/api/MediaViewVideoRendererApi;", "GetCreateMediaViewVideoRendererApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IMediaViewVideoRendererApi CreateMediaViewVideoRendererApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdApi' and count(parameter)=2 and parameter[1][@type='com.facebook.ads.NativeAd'] and parameter[2][@type='com.facebook.ads.internal.api.NativeAdBaseApi']]"
		[Register ("createNativeAdApi", "(Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/internal/api/NativeAdBaseApi;)Lcom/facebook/ads/internal/api/NativeAdApi;", "GetCreateNativeAdApi_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdApi CreateNativeAdApi (Com.Facebook.Ads.NativeAd p0, Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdApi' and count(parameter)=3 and parameter[1][@type='com.facebook.ads.NativeAdBase'] and parameter[2][@type='com.facebook.ads.NativeAd'] and parameter[3][@type='com.facebook.ads.internal.api.NativeAdBaseApi']]"
		[Register ("createNativeAdApi", "(Lcom/facebook/ads/NativeAdBase;Lcom/facebook/ads/NativeAd;Lcom/facebook/ads/internal/api/NativeAdBaseApi;)Lcom/facebook/ads/internal/api/NativeAdApi;", "GetCreateNativeAdApi_Lcom_facebook_ads_NativeAdBase_Lcom_facebook_ads_NativeAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdApi CreateNativeAdApi (Com.Facebook.Ads.NativeAdBase p0, Com.Facebook.Ads.NativeAd p1, Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdBaseApi' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("createNativeAdBaseApi", "(Landroid/content/Context;Ljava/lang/String;)Lcom/facebook/ads/internal/api/NativeAdBaseApi;", "GetCreateNativeAdBaseApi_Landroid_content_Context_Ljava_lang_String_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdBaseApi CreateNativeAdBaseApi (Android.Content.Context p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdBaseApi' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.internal.api.NativeAdBaseApi']]"
		[Register ("createNativeAdBaseApi", "(Lcom/facebook/ads/internal/api/NativeAdBaseApi;)Lcom/facebook/ads/internal/api/NativeAdBaseApi;", "GetCreateNativeAdBaseApi_Lcom_facebook_ads_internal_api_NativeAdBaseApi_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdBaseApi CreateNativeAdBaseApi (Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdBaseFromBidPayload' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("createNativeAdBaseFromBidPayload", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/facebook/ads/NativeAdBase;", "GetCreateNativeAdBaseFromBidPayload_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.NativeAdBase CreateNativeAdBaseFromBidPayload (Android.Content.Context p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdImageApi' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("createNativeAdImageApi", "(Lorg/json/JSONObject;)Lcom/facebook/ads/internal/api/NativeAdImageApi;", "GetCreateNativeAdImageApi_Lorg_json_JSONObject_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdImageApi CreateNativeAdImageApi (Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdLayoutApi' and count(parameter)=0]"
		[Register ("createNativeAdLayoutApi", "()Lcom/facebook/ads/internal/api/NativeAdLayoutApi;", "GetCreateNativeAdLayoutApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdLayoutApi CreateNativeAdLayoutApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdRatingApi' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("createNativeAdRatingApi", "(Lorg/json/JSONObject;)Lcom/facebook/ads/internal/api/NativeAdRatingApi;", "GetCreateNativeAdRatingApi_Lorg_json_JSONObject_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdRatingApi CreateNativeAdRatingApi (Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdScrollViewApi' and count(parameter)=8 and parameter[1][@type='com.facebook.ads.NativeAdScrollView'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.facebook.ads.NativeAdsManager'] and parameter[4][@type='com.facebook.ads.NativeAdScrollView.AdViewProvider'] and parameter[5][@type='int'] and parameter[6][@type='com.facebook.ads.NativeAdView.Type'] and parameter[7][@type='com.facebook.ads.NativeAdViewAttributes'] and parameter[8][@type='int']]"
		[Register ("createNativeAdScrollViewApi", "(Lcom/facebook/ads/NativeAdScrollView;Landroid/content/Context;Lcom/facebook/ads/NativeAdsManager;Lcom/facebook/ads/NativeAdScrollView$AdViewProvider;ILcom/facebook/ads/NativeAdView$Type;Lcom/facebook/ads/NativeAdViewAttributes;I)Lcom/facebook/ads/internal/api/NativeAdScrollViewApi;", "GetCreateNativeAdScrollViewApi_Lcom_facebook_ads_NativeAdScrollView_Landroid_content_Context_Lcom_facebook_ads_NativeAdsManager_Lcom_facebook_ads_NativeAdScrollView_AdViewProvider_ILcom_facebook_ads_NativeAdView_Type_Lcom_facebook_ads_NativeAdViewAttributes_IHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdScrollViewApi CreateNativeAdScrollViewApi (Com.Facebook.Ads.NativeAdScrollView p0, Android.Content.Context p1, Com.Facebook.Ads.NativeAdsManager p2, Com.Facebook.Ads.NativeAdScrollView.IAdViewProvider p3, int p4, Com.Facebook.Ads.NativeAdView.Type p5, Com.Facebook.Ads.NativeAdViewAttributes p6, int p7);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdViewApi' and count(parameter)=0]"
		[Register ("createNativeAdViewApi", "()Lcom/facebook/ads/internal/api/NativeAdViewApi;", "GetCreateNativeAdViewApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdViewApi CreateNativeAdViewApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdViewAttributesApi' and count(parameter)=0]"
		[Register ("createNativeAdViewAttributesApi", "()Lcom/facebook/ads/internal/api/NativeAdViewAttributesApi;", "GetCreateNativeAdViewAttributesApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdViewAttributesApi CreateNativeAdViewAttributesApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdViewTypeApi' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("createNativeAdViewTypeApi", "(I)Lcom/facebook/ads/internal/api/NativeAdViewTypeApi;", "GetCreateNativeAdViewTypeApi_IHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdViewTypeApi CreateNativeAdViewTypeApi (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeAdsManagerApi' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("createNativeAdsManagerApi", "(Landroid/content/Context;Ljava/lang/String;I)Lcom/facebook/ads/internal/api/NativeAdsManagerApi;", "GetCreateNativeAdsManagerApi_Landroid_content_Context_Ljava_lang_String_IHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeAdsManagerApi CreateNativeAdsManagerApi (Android.Content.Context p0, string p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeBannerAdApi' and count(parameter)=2 and parameter[1][@type='com.facebook.ads.NativeBannerAd'] and parameter[2][@type='com.facebook.ads.internal.api.NativeAdBaseApi']]"
		[Register ("createNativeBannerAdApi", "(Lcom/facebook/ads/NativeBannerAd;Lcom/facebook/ads/internal/api/NativeAdBaseApi;)Lcom/facebook/ads/internal/api/NativeBannerAdApi;", "GetCreateNativeBannerAdApi_Lcom_facebook_ads_NativeBannerAd_Lcom_facebook_ads_internal_api_NativeAdBaseApi_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeBannerAdApi CreateNativeBannerAdApi (Com.Facebook.Ads.NativeBannerAd p0, Com.Facebook.Ads.Internal.Api.INativeAdBaseApi p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeBannerAdViewApi' and count(parameter)=0]"
		[Register ("createNativeBannerAdViewApi", "()Lcom/facebook/ads/internal/api/NativeBannerAdViewApi;", "GetCreateNativeBannerAdViewApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeBannerAdViewApi CreateNativeBannerAdViewApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createNativeComponentTagApi' and count(parameter)=0]"
		[Register ("createNativeComponentTagApi", "()Lcom/facebook/ads/internal/api/NativeComponentTagApi;", "GetCreateNativeComponentTagApiHandler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.INativeComponentTagApi CreateNativeComponentTagApi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createRewardedInterstitialAd' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.ads.RewardedInterstitialAd']]"
		[Register ("createRewardedInterstitialAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/RewardedInterstitialAd;)Lcom/facebook/ads/internal/api/RewardedInterstitialAdApi;", "GetCreateRewardedInterstitialAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedInterstitialAd_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IRewardedInterstitialAdApi CreateRewardedInterstitialAd (Android.Content.Context p0, string p1, Com.Facebook.Ads.RewardedInterstitialAd p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='createRewardedVideoAd' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.ads.RewardedVideoAd']]"
		[Register ("createRewardedVideoAd", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/RewardedVideoAd;)Lcom/facebook/ads/internal/api/RewardedVideoAdApi;", "GetCreateRewardedVideoAd_Landroid_content_Context_Ljava_lang_String_Lcom_facebook_ads_RewardedVideoAd_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		Com.Facebook.Ads.Internal.Api.IRewardedVideoAdApi CreateRewardedVideoAd (Android.Content.Context p0, string p1, Com.Facebook.Ads.RewardedVideoAd p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads.internal.dynamicloading']/interface[@name='DynamicLoader']/method[@name='maybeInitInternally' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("maybeInitInternally", "(Landroid/content/Context;)V", "GetMaybeInitInternally_Landroid_content_Context_Handler:Com.Facebook.Ads.Internal.Dynamicloading.IDynamicLoaderInvoker, FBAds_SDK")]
		void MaybeInitInternally (Android.Content.Context p0);

	}
}
