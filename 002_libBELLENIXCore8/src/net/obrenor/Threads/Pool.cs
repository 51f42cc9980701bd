using System.Runtime.CompilerServices;

namespace net.obrenor.Threads;

public class Pool {
	public static bool csThreadPoolLimiteeANbCores_ts {
		get {
			ThreadPool.GetMaxThreads(out int MaxWorkerThreads_s32, out int MaxIoThreads_s32);
			// Reports limited if either cap is under 1000.
			return MaxWorkerThreads_s32 < 1000 || MaxIoThreads_s32 < 1000;
		}
		private set {
			var Max_s32 = value ? Math.Max(2, Environment.ProcessorCount) : int.MaxValue;
			ThreadPool.SetMaxThreads(Max_s32, Max_s32);
		}
	}
	/// <summary>
	/// Runs once, before Pool is first used, and lifts the worker and I/O caps for the whole
	/// process.
	/// </summary>
	static Pool() => csThreadPoolLimiteeANbCores_ts = false;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ZZPoste_ts tsPoste(CancellationToken sCancel_ct) => new (sCancel_ct, ThreadPriority.Normal);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ZZPoste_ts tsPoste(ThreadPriority sThreadPriority_s32) => new (CancellationToken.None, sThreadPriority_s32);

	/// <summary>
	/// Awaitable: `await tsPoste(...)` always resumes on a thread-pool thread at the given
	/// priority, then checks cancellation.
	/// </summary>
	public struct ZZPoste_ts(CancellationToken sCancel_ct, ThreadPriority sThreadPriority_s32) : INotifyCompletion
	{
		CancellationToken _Cancel_ct = sCancel_ct;
		ThreadPriority _ThreadPriority_s32 = sThreadPriority_s32;

		/// <summary>
		/// Always false, so await always goes through OnCompleted and the hop always happens.
		/// </summary>
		public readonly bool IsCompleted => false;
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly ZZPoste_ts GetAwaiter() => this;
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void GetResult() => _Cancel_ct.ThrowIfCancellationRequested();

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation) {
			// A lambda inside a struct cannot capture `this`, so the field is copied first. The
			// runtime sets the pool thread back to normal priority once the work item returns.
			var Priority_s32 = _ThreadPriority_s32; // pour choper la closure.
			ThreadPool.QueueUserWorkItem(_ => { Thread.CurrentThread.Priority = Priority_s32; continuation(); });
		}
	}
}
