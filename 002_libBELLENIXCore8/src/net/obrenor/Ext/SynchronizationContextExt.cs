using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace net.obrenor.Ext;

public static class SynchronizationContextExt
{
    /// <summary>
    /// Lets `await context;` move the rest of an async method onto that context, and the struct
    /// also serves as its own awaitable.
    /// </summary>
    public struct Awaiter : INotifyCompletion
    {
        private SynchronizationContext _Context_sc;
        private CancellationToken _Cancel_ct;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Awaiter(SynchronizationContext ùContext_sc, CancellationToken sCancel_ct) { this._Context_sc = ùContext_sc; this._Cancel_ct = sCancel_ct; }
        /// <summary>
        /// When the caller already runs on the target context, the await finishes inline and
        /// nothing is posted.
        /// </summary>
        public bool IsCompleted => SynchronizationContext.Current == _Context_sc;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void GetResult() => this._Cancel_ct.ThrowIfCancellationRequested();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void OnCompleted(Action continuation) => _Context_sc.Post(new SendOrPostCallback(delegate (object state) { continuation(); }), false);
        /// <summary>
        /// Returning this lets the result of AvecCancel be awaited directly.
        /// </summary>
        public Awaiter GetAwaiter() { return this; }
    }
    public static Awaiter GetAwaiter(this SynchronizationContext ùThis) { return new Awaiter(ùThis, CancellationToken.None); }
    public static Awaiter AvecCancel(this SynchronizationContext ùThis, CancellationToken sCancel_ct) { return new Awaiter(ùThis, sCancel_ct); }
    /// <summary>
    /// volatile so that a context stored by one thread is seen by reads on other threads.
    /// </summary>
    private static volatile SynchronizationContext _MessageLoop = null;
    public static SynchronizationContext MessageLoop { get { return _MessageLoop; } set { _MessageLoop = value; } }

    /// <summary>
    /// Hands back a posting delegate; with a null context, each action goes to the thread pool
    /// instead.
    /// </summary>
    public static Action<Action> Postier_a(this SynchronizationContext this_sc)
    {
        if (this_sc == null)
        {
            return (ùa) => { ThreadPool.QueueUserWorkItem(_ => { ùa(); }); };
        }
        return (ùa) => { this_sc.Post(_ => { ùa(); }, false); };
    }

    /// <summary>
    /// The returned task completes with f's result or fault once f's task ends, not when Post
    /// returns. Unlike Postier_a, there is no null fallback, so a null context throws before
    /// anything is queued.
    /// </summary>
    public static Task<R> posteAsync<R>(this SynchronizationContext this_sc, Func<Task<R>> f)
    {
        TaskCompletionSource<R> tcs = new TaskCompletionSource<R>();
        // The async lambda becomes an async void callback, so this catch is what keeps a failure
        // in f from escaping onto the context.
        this_sc.Post(async o =>
        {
            try
            {
                R r = await f();
                tcs.TrySetResult(r);
            }
            catch (Exception e)
            {
                tcs.TrySetException(e);
            }
        }, null);
        return tcs.Task;
    }
    /// <summary>
    /// Same pattern for synchronous work: f runs inside the posted callback.
    /// </summary>
    public static Task<R> posteAsync<R>(this SynchronizationContext this_sc, Func<R> f)
    {
        TaskCompletionSource<R> tcs = new TaskCompletionSource<R>();
        this_sc.Post(o =>
        {
            try
            {
                tcs.TrySetResult(f());
            }
            catch (Exception e)
            {
                tcs.TrySetException(e);
            }
        }, null);
        return tcs.Task;
    }
    public static Task posteAsync(this SynchronizationContext this_sc, Func<Task> f)
    {
        // The bool result only fills the TaskCompletionSource type, and the caller sees a plain
        // Task.
        TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
        this_sc.Post(async o =>
        {
            try
            {
                await f();
                tcs.TrySetResult(true);
            }
            catch (Exception e)
            {
                tcs.TrySetException(e);
            }
        }, null);
        return tcs.Task;
    }

    /// <summary>
    /// The arguments are captured now and passed to a when the context runs the callback.
    /// </summary>
    public static Task posteSansAsync<I1, I2>(this SynchronizationContext this_sc, Action<I1, I2> a, I1 i1, I2 i2)
    {
        TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
        this_sc.Post(o =>
        {
            try
            {
                a(i1, i2);
                tcs.TrySetResult(true);
            }
            catch (Exception e)
            {
                tcs.TrySetException(e);
            }
        }, null);
        return tcs.Task;
    }
    /// <summary>
    /// Any exception from a faults the returned task rather than surfacing on the context.
    /// </summary>
    public static Task posteSansAsync(this SynchronizationContext this_sc, Action a)
    {
        TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
        this_sc.Post(o =>
        {
            try
            {
                a();
                tcs.TrySetResult(true);
            }
            catch (Exception e)
            {
                tcs.TrySetException(e);
            }
        }, null);
        return tcs.Task;
    }
}
