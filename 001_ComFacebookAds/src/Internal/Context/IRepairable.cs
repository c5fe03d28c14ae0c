/*
 * Binds a one-method Java interface whose Repair receives a Java Throwable and returns nothing.
 */
using System;
using Android.Runtime;
using Com.Facebook.Ads.Internal.Api;

namespace Com.Facebook.Ads.Internal.Context
{
	[Register ("com/facebook/ads/internal/context/Repairable", "", "Com.Facebook.Ads.Internal.Context.IRepairableInvoker")]
	public interface IRepairable : IJavaObject, global::Java.Interop.IJavaPeerable, IDisposable
	{
		/// <summary>
		/// The descriptor "(Ljava/lang/Throwable;)V" passes the Throwable as an object reference
		/// and gives no result back.
		/// </summary>
		[Register ("repair", "(Ljava/lang/Throwable;)V", "GetRepair_Ljava_lang_Throwable_Handler:Com.Facebook.Ads.Internal.Context.IRepairableInvoker, FBAds_SDK")]
		void Repair (global::Java.Lang.Throwable p0);

	}
}
