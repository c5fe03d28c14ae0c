/*
 * Binds the Java type Ad$LoadConfigBuilder, where $ marks a nested class in the Java binary name.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.App;
using Android.Graphics;

namespace Com.Facebook.Ads
{
	[Register ("com/facebook/ads/Ad$LoadConfigBuilder", "", "Com.Facebook.Ads.IAdLoadConfigBuilderInvoker")]
	public interface IAdLoadConfigBuilder: IJavaObject
	{
		[Register ("build", "()Lcom/facebook/ads/Ad$LoadAdConfig;", "GetBuildHandler:Com.Facebook.Ads.IAdLoadConfigBuilderInvoker, FBAds_SDK")]
		IAdLoadAdConfig Build ();

		/// <summary>
		/// WithBid's JNI return type is the builder itself, so calls can be chained before Build
		/// produces the load config.
		/// </summary>
		[Register ("withBid", "(Ljava/lang/String;)Lcom/facebook/ads/Ad$LoadConfigBuilder;", "GetWithBid_Ljava_lang_String_Handler:Com.Facebook.Ads.IAdLoadConfigBuilderInvoker, FBAds_SDK")]
		IAdLoadConfigBuilder WithBid (string p0);
	}
}
