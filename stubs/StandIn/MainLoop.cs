// Stand-in for the device's main (UI) thread and its message queue: one looper, pumped by the host
// (the example, or a test) on the thread that owns it. Handler, RunOnUiThread, the looper's
// SynchronizationContext (so `await` comes back to the main thread), animations, and the
// stand-ins' callbacks all post here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace StandIn
{
	public static class MainLoop
	{
		sealed class Message
		{
			public long Due;
			public long Order;
			public Action Work;
		}

		static readonly object gate = new object();
		static readonly List<Message> queue = new List<Message>();
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static long order;
		static Thread thread;

		public static readonly SynchronizationContext Context = new LooperContext();

		/// <summary>Milliseconds since the loop's clock started.</summary>
		public static long Now => clock.ElapsedMilliseconds;

		public static bool IsMainThread => Thread.CurrentThread == thread;

		/// <summary>Makes the calling thread the main thread and empties the queue (a fresh device).</summary>
		public static void Reset()
		{
			lock (gate)
			{
				queue.Clear();
				thread = Thread.CurrentThread;
			}
			SynchronizationContext.SetSynchronizationContext(Context);
		}

		public static void Post(Action work, long delayMillis = 0)
		{
			lock (gate)
			{
				queue.Add(new Message { Due = Now + Math.Max(0, delayMillis), Order = order++, Work = work });
				Monitor.PulseAll(gate);
			}
		}

		/// <summary>Runs the work at once when on the main thread, else posts it.</summary>
		public static void Run(Action work)
		{
			if (IsMainThread) work();
			else Post(work);
		}

		static Message Next(long until)
		{
			lock (gate)
			{
				while (true)
				{
					Message first = null;
					foreach (var m in queue)
						if (first == null || m.Due < first.Due || (m.Due == first.Due && m.Order < first.Order)) first = m;
					long now = Now;
					if (first != null && first.Due <= now)
					{
						queue.Remove(first);
						return first;
					}
					if (now >= until) return null;
					long wait = Math.Min(until, first?.Due ?? until) - now;
					Monitor.Wait(gate, (int)Math.Max(1, Math.Min(wait, int.MaxValue)));
				}
			}
		}

		static void Enter()
		{
			if (thread == null) thread = Thread.CurrentThread;
			if (!IsMainThread) throw new InvalidOperationException("The main loop is pumped only from the main thread.");
			SynchronizationContext.SetSynchronizationContext(Context);
		}

		/// <summary>Runs every message that is due now, and those they post with no delay.</summary>
		public static void RunUntilIdle()
		{
			Enter();
			Message m;
			while ((m = Next(Now)) != null) m.Work();
		}

		/// <summary>Runs the loop for the given time, as the device would meanwhile.</summary>
		public static void RunFor(int millis)
		{
			Enter();
			long until = Now + millis;
			Message m;
			while ((m = Next(until)) != null) m.Work();
		}

		/// <summary>Runs the loop until the condition holds (checked between messages) or the time is up; tells which.</summary>
		public static bool RunUntil(Func<bool> condition, int timeoutMillis)
		{
			Enter();
			long until = Now + timeoutMillis;
			while (!condition())
			{
				if (Now >= until) return false;
				var m = Next(Math.Min(until, Now + 20));
				m?.Work();
			}
			return true;
		}

		sealed class LooperContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));

			public override void Send(SendOrPostCallback d, object state)
			{
				if (IsMainThread) { d(state); return; }
				using var done = new ManualResetEventSlim();
				MainLoop.Post(() => { try { d(state); } finally { done.Set(); } });
				done.Wait();
			}

			public override SynchronizationContext CreateCopy() => this;
		}
	}
}
