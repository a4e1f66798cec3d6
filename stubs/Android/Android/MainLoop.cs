// Stand-in for the Android main thread's looper: one queue of actions (posted now or after a
// delay) that the host (stubs/Device or a test) runs on its own thread, pumping or running it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
	public static class MainLoop
	{
		static readonly object gate = new object();
		static readonly List<(long Due, long Seq, Action Action)> queue = new List<(long, long, Action)>();
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static readonly SynchronizationContext context = new LoopContext();
		static long seq;
		static bool quit;

		/// <summary>The thread that last ran the loop: the main thread.</summary>
		public static Thread Thread { get; private set; }

		public static bool IsMainThread => Thread == null || Thread == Thread.CurrentThread;

		public static void Post(Action action) => PostDelayed(action, TimeSpan.Zero);

		public static void PostDelayed(Action action, TimeSpan delay)
		{
			lock (gate) {
				queue.Add((clock.ElapsedMilliseconds + (long)delay.TotalMilliseconds, seq++, action));
				Monitor.PulseAll(gate);
			}
		}

		/// <summary>Runs what is due now, in order; true if anything ran.</summary>
		public static bool RunPending()
		{
			bool ran = false;
			while (TakeDue(out var action)) {
				Execute(action);
				ran = true;
			}
			return ran;
		}

		/// <summary>Runs the loop on this thread until done() holds or the timeout passes; returns done().</summary>
		public static bool RunUntil(Func<bool> done, TimeSpan timeout)
		{
			long end = timeout == TimeSpan.MaxValue ? long.MaxValue : clock.ElapsedMilliseconds + (long)timeout.TotalMilliseconds;
			while (!done()) {
				if (RunPending())
					continue;
				lock (gate) {
					long wait = Math.Min(end, NextDue()) - clock.ElapsedMilliseconds;
					if (clock.ElapsedMilliseconds >= end)
						return done();
					if (wait > 0)
						Monitor.Wait(gate, (int)Math.Min(wait, int.MaxValue));
				}
			}
			return true;
		}

		/// <summary>Runs the loop on this thread until Quit.</summary>
		public static void Run()
		{
			quit = false;
			RunUntil(() => quit, TimeSpan.MaxValue);
		}

		public static void Quit()
		{
			lock (gate) {
				quit = true;
				Monitor.PulseAll(gate);
			}
		}

		static long NextDue()
		{
			long due = long.MaxValue;
			foreach (var item in queue)
				due = Math.Min(due, item.Due);
			return due;
		}

		static bool TakeDue(out Action action)
		{
			lock (gate) {
				action = null;
				int best = -1;
				long now = clock.ElapsedMilliseconds;
				for (int i = 0; i < queue.Count; i++)
					if (queue[i].Due <= now && (best < 0 || (queue[i].Due, queue[i].Seq).CompareTo((queue[best].Due, queue[best].Seq)) < 0))
						best = i;
				if (best < 0)
					return false;
				action = queue[best].Action;
				queue.RemoveAt(best);
				return true;
			}
		}

		static void Execute(Action action)
		{
			var previous = SynchronizationContext.Current;
			Thread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(context);
			try {
				action();
			} finally {
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		/// <summary>Continuations of awaits begun on the main thread come back to the loop.</summary>
		sealed class LoopContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));

			public override void Send(SendOrPostCallback d, object state)
			{
				if (IsMainThread) {
					d(state);
					return;
				}
				using var doneEvent = new ManualResetEventSlim();
				MainLoop.Post(() => { try { d(state); } finally { doneEvent.Set(); } });
				doneEvent.Wait();
			}

			public override SynchronizationContext CreateCopy() => this;
		}
	}
}
