// Stand-in for Play Services' Android.Gms.Tasks, as the game's server (realtime database) and
// sign-in service hand out their results: the stand-in does its work in the call and returns a
// finished task; each completion listener is called later on the main looper.
using System;
using Android.App;
using Android.Runtime;

namespace Android.Gms.Tasks
{
	public interface IOnCompleteListener : IJavaObject
	{
		void OnComplete(Task task);
	}

	/// <summary>Thrown by Task.Result when the task failed; its cause is the task's Exception.</summary>
	public class RuntimeExecutionException : Exception
	{
		public RuntimeExecutionException(Exception cause) : base(cause.Message, cause) { }
	}

	public class Task : Java.Lang.Object
	{
		readonly Java.Lang.Object result;

		Task(Java.Lang.Object result, Exception exception)
		{
			this.result = result;
			Exception = exception;
		}

		/// <summary>Runs the work now; the task holds its result, or what it threw.</summary>
		internal static Task From(Func<Java.Lang.Object> work)
		{
			try
			{
				return new Task(work(), null);
			}
			catch (Exception e)
			{
				return new Task(null, e);
			}
		}

		public bool IsComplete => true;

		public bool IsSuccessful => Exception == null;

		public Exception Exception { get; }

		public Java.Lang.Object Result
		{
			get
			{
				if (Exception != null) throw new RuntimeExecutionException(Exception);
				return result;
			}
		}

		/// <summary>Calls the listener later on the main looper, never inside this call.</summary>
		public Task AddOnCompleteListener(Activity activity, IOnCompleteListener listener)
		{
			StandIn.MainLoop.Post(() => listener.OnComplete(this));
			return this;
		}
	}
}
