namespace net.obrenor.Ext;

public static class WaitHandleEx
{
	/// <summary>
	/// A task that completes when the handle is signalled, and is cancelled when the token fires.
	/// The wait is unregistered once the task ends.
	/// </summary>
	public static Task cAsTask_ts(this WaitHandle ùThis, CancellationToken cancellation = default)
	{
		var tcs = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
		var wait = ThreadPool.RegisterWaitForSingleObject(ùThis, (_, _) => tcs.TrySetResult(), null, Timeout.Infinite, true);
		var registration = cancellation.Register(() => tcs.TrySetCanceled(cancellation));
		tcs.Task.ContinueWith(_ => { wait.Unregister(null); registration.Dispose(); }, TaskScheduler.Default);
		return tcs.Task;
	}
}
