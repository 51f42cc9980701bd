/*
 * Provides an awaitable exclusive lock built on a ManualResetEvent whose signaled state means
 * free: tsLockAsync waits for the event, claims it by resetting it, and returns a handle whose
 * Dispose sets it again. The generic variant pairs that handle with a stored value, so the value
 * is reached while the lock is held.
 */
using System.Runtime.CompilerServices;
using net.obrenor.Ext;

namespace com.quaronix.Threads
{
    public class AsyncLock
    {
        /// <summary>
        /// Starts signaled, so the first caller finds the lock free.
        /// </summary>
        readonly ManualResetEvent _Async_lock = new ManualResetEvent(true);

        //      https://stackoverflow.com/questions/24861086/c-sharp-locks-and-async-await
        public async Task<IDisposable> tsLockAsync(CancellationToken cancellation = default)
        {
            IDisposable r;

            while (true)
            {
                await _Async_lock.cAsTask_ts(cancellation);

                lock (_Async_lock)
                {
                    // Several waiters can wake on the same Set; only the one that still sees it
                    // signaled inside the monitor claims it, and the rest loop back to waiting.
                    if (_Async_lock.WaitOne(0)) // Check the state of the lock
                    {
                        _Async_lock.Reset();

                        r = new Lock(_Async_lock);

                        break;
                    }

                    //  else wait until the while(true) continues
                }
            }

            return r;
        }

        readonly struct Lock(ManualResetEvent manualResetEvent): IDisposable
        {
            readonly ManualResetEvent _ManualResetEvent = manualResetEvent;

            public void Dispose() => _ManualResetEvent.Set();
        }
    }

    public class AsyncLock<T>(T data): AsyncLock
    {
        T        _Data = data;

        public new async Task<Locked> tsLockAsync(CancellationToken cancellationToken = default)
        {
            return new (_Data, await base.tsLockAsync(cancellationToken).ContinueHorsContexte(cancellationToken)); // la continuation de base.tsLockAsync() est forcée hors du contexte de synchronisation
        }

        public struct Locked(T data, IDisposable toRelease): IDisposable
        {
            public T _Data = data;
            IDisposable _ToRelease = toRelease;

            public T Data => _Data;

            public void Dispose() => _ToRelease.Dispose();
        }
    }
}
