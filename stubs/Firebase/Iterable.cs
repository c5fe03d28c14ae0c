// Stand-in for Mono.Android's Java.Lang.IIterable (a Java collection handed to C#) and its
// System.Linq ToEnumerable extensions, as the game's server (realtime database) hands out a
// snapshot's children. Here an iterable is enumerable in C# directly.
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
	public interface IIterable : IJavaObject, IEnumerable
	{
	}
}

namespace System.Linq
{
	public static class Extensions
	{
		public static IEnumerable<T> ToEnumerable<T>(this Java.Lang.IIterable source) where T : class, IJavaObject
		{
			foreach (IJavaObject item in source) yield return item.JavaCast<T>();
		}
	}
}
