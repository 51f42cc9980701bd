using System.Runtime.CompilerServices;

namespace net.obrenor.Ext;

public static class TaskExt
{
	/// <summary>
	/// Waits for every task but stops at the first one that faults or is canceled, or when the
	/// token fires. Tasks are watched in completion order, not list order.
	/// </summary>
	public static async Task WhenAllOrWhenAnyExceptionAsync(IList<Task> tasks, CancellationToken cancellation = default)
	{
		// One extra slot for the cancellation task, so the list never grows past its initial
		// capacity.
		var notCompletedTasksPlusCancellation = new List<Task>(tasks.Count + 1);
		notCompletedTasksPlusCancellation.AddRange(tasks);

		// The cancellation task joins the same WhenAny set, so a cancel request ends the wait even
		// while every real task is still running.
		var cancelTask = WaitHandleEx.cAsTask_ts(cancellation.WaitHandle, cancellation);
		notCompletedTasksPlusCancellation.Add(cancelTask);

		while (true)
		{
			// Passing the token here also makes this await throw OperationCanceledException on
			// resume if the token was cancelled meanwhile, even when a real task won the race.
			var completedTask = await Task.WhenAny(notCompletedTasksPlusCancellation).ContinueHorsContexte(cancellation);
			// Reference comparison. The cancellation task is the only non-caller entry in the
			// list.
			if (completedTask == cancelTask)
			{
				throw new OperationCanceledException();
			}

			// Rethrows the first exception of a faulted task, or OperationCanceledException for a
			// canceled one, which ends the loop before the remaining tasks finish.
			await completedTask; // may throw exception

			// Example: 3 tasks plus cancellation gives 4 entries. After two removals 2 remain, so
			// when the third succeeds the method returns. With an empty task list only the
			// cancellation task is awaited, so the call ends only when it completes.
			if (notCompletedTasksPlusCancellation.Count <= 2) // there's 1 atfer removal, the remaining one being the cancelation
			{
				// last task finished (no epxception) => ok
				return;
			}

			// Removed only after it proved successful, so the next WhenAny watches only unfinished
			// tasks.
			notCompletedTasksPlusCancellation.Remove(completedTask);
		}
	}

	public static Task WhenAllEx(IList<Task> tasks) =>
		WhenAllEx(CancellationToken.None, tasks);

	public static Task WhenAllEx(params Task[] tasks) => 
		WhenAllEx(CancellationToken.None, tasks);

	/// <summary>
	/// The cast selects the IList overload. Without it, the call would resolve to this same params
	/// overload and recurse.
	/// </summary>
	public static Task WhenAllEx(CancellationToken cancellation, params Task[] tasks) =>
		WhenAllEx(cancellation, (IList<Task>)tasks);

	/// <summary>
	/// Same as Task.WhenAll except that if one or more Task end on status Failed, it doesn't wait for all the other tasks
	/// to end. It provokes an immediate throw.
	/// The wait can also be interrrupted by a cancellation token.
	/// </summary>
	/// <param name="tasks"></param>
	/// <param name="cancellation"></param>
	/// <returns></returns>
	/// <exception cref="Exception"></exception>
	/// <exception cref="OperationCanceledException"></exception>
	public static async Task WhenAllEx(CancellationToken cancellation, IList<Task> tasks)
	{
		// The first non-cancellation failure ends the wait and is the one thrown.
		Exception? error = null;
		var pending = new List<Task>(tasks);
		while (error == null && pending.Count > 0)
		{
			// Tasks are awaited in completion order, so a failure is observed as soon as it
			// happens, whatever the tasks before it in the list are doing.
			var task = await Task.WhenAny(pending).ContinueHorsContexte(cancellation);
			pending.Remove(task);
			try
			{
				await task.ContinueHorsContexte(cancellation);
			}
			catch (OperationCanceledException)
			{
				// Cancellation, whether from the token or a canceled task, ends the wait at once
				// and is not stored in error.
				throw;
			}
			catch (Exception ex)
			{
				error = ex;
			}
		}

		if (error != null)
		{
			throw error.Rethrow();
		}
	}

	/// <summary>
	/// Shared, already completed task holding true. It can be returned repeatedly without
	/// allocating.
	/// </summary>
	public readonly static Task<bool> scTerminee_ts = Task.FromResult(true);

	/// <summary>
	/// Only useful when awaiting Task not Task<T>
	/// Example:
	/// await tache.ContinuePosteEnThreadPool();
	/// </summary>
	/// <param name="ùThis"></param>
	/// <param name="sCancel_ct"></param>
	/// <returns></returns>
	public static ZZContinuePosteEnThreadPool_ts ContinuePosteEnThreadPool(this Task ùThis, CancellationToken sCancel_ct = default)
	{
		return new ZZContinuePosteEnThreadPool_ts(ùThis, sCancel_ct);
	}

	/// <summary>
	/// Awaiter that always resumes the caller through the posting thread-pool scheduler, never
	/// inline on the completing thread.
	/// </summary>
	public readonly struct ZZContinuePosteEnThreadPool_ts : INotifyCompletion
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinuePosteEnThreadPool_ts(Task ùTache_t, CancellationToken sCancel_ct = default)
		{
			_Tache_t = ùTache_t;
			_Cancel_ct = sCancel_ct;
		}

		public bool IsCompleted
		{
			// Returning false makes await call OnCompleted even for an already finished task, so
			// the rest of the method always moves to another work item.
			[MethodImpl(MethodImplOptions.AggressiveInlining)] get => false;  // jamais fini pour forcer la passage par OnCompleted
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinuePosteEnThreadPool_ts GetAwaiter()
		{
			return this;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void GetResult() // rethrow les éventuelles exceptions et permet aussi de sortir d'un await sans avoir une valeur de retour
		{
			// The task's exception is rethrown before the token is checked, so a fault takes
			// precedence over cancellation.
			_Tache_t.AttendEtEnvoieException();
			_Cancel_ct.ThrowIfCancellationRequested();   // vue l'usage => comme une sorte d'await en l'occurence en un seul
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation)
		{
			// On planifie le reste de la méthode en lui donnant un scheduler poster dans le threadpool
			_Tache_t.ContinueWith(ùt => continuation(), CancellationToken.None, TaskContinuationOptions.None, SchedulerPosteThreadpool_ts._csInstance_spt);
		}

		readonly Task _Tache_t;
		readonly CancellationToken _Cancel_ct;
	}

	class SchedulerPosteThreadpool_ts : TaskScheduler
	{
		/// <summary>
		/// instance unique
		/// </summary>
		public readonly static SchedulerPosteThreadpool_ts _csInstance_spt = new();

		/// <summary>
		/// Empty because this scheduler keeps no queue of its own. Work is handed straight to the
		/// pool.
		/// </summary>
		readonly Task[] _NoTask_a = new Task[0];

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override IEnumerable<Task> GetScheduledTasks() => _NoTask_a;

		// ThreadPool : poster
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override void QueueTask(Task task)
		{
			// Runs the task from a pool work item, so it never runs on the thread that queued it.
			ThreadPool.QueueUserWorkItem(_ => TryExecuteTask(task), false); // on provoque l'exécution "plus tard" en renmvoyant vers le threadpool
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
		{
			// Refusing inline execution forces every task through QueueTask, even on a pool
			// thread.
			return false;   // toujours tranférer dans le threadpool
		}
	}

	/// <summary>
	/// Only useful when awaiting Task
	/// Example:
	/// await tache.ContinueEnThreadPool();
	/// </summary>
	/// <param name="ùThis"></param>
	/// <param name="sCancel_ct"></param>
	/// <returns></returns>
	public static ZZContinueEnThreadPool_ts ContinueEnThreadPool(this Task ùThis, CancellationToken sCancel_ct = default)
	{
		return new ZZContinueEnThreadPool_ts(ùThis, sCancel_ct);
	}

	/// <summary>
	/// Only useful when awaiting Task<T>
	/// Example:
	/// await tache.ContinueEnThreadPool();
	/// </summary>
	/// <param name="ùThis"></param>
	/// <param name="sCancel_ct"></param>
	/// <returns></returns>
	public static ZZContinueEnThreadPool_ts<R> ContinueEnThreadPool<R>(this Task<R> ùThis, CancellationToken sCancel_ct = default)
	{
		return new ZZContinueEnThreadPool_ts<R>(ùThis, sCancel_ct);
	}

	/// <summary>
	/// Exécuter pour la suite un thread qui n'est pas le thread courant.
	/// Poster =  exécution éventuelle plus tard même si l'exécution inline est possible.
	/// Example:
	/// await t.ContinueEnThreadPool();  // transfert dans le threadpool pour exécution
	/// Note: pour ne pas changer de thread si on est déjà dans le threadpool, athed pas poste()
	/// </summary>
	public readonly struct ZZContinueEnThreadPool_ts : INotifyCompletion
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinueEnThreadPool_ts(Task ùTache_t, CancellationToken sCancel_ct = default)
		{
			_Tache_t = ùTache_t;
			_Cancel_ct = sCancel_ct;
		}

		/// <summary>
		/// Suspension is skipped only when the task is done and the current thread already belongs
		/// to the pool. Otherwise the continuation is moved to the pool.
		/// </summary>
		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _Tache_t.IsCompleted && Thread.CurrentThread.IsThreadPoolThread;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinueEnThreadPool_ts GetAwaiter()
		{
			return this;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void GetResult() // rethrow les éventuelles exceptions et permet aussi de sortir d'un await sans avoir une valeur de retour
		{
			_Tache_t.AttendEtEnvoieException();
			_Cancel_ct.ThrowIfCancellationRequested();   // vue l'usage => comme une sorte d'await en l'occurence en un seul
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation)
		{
			// On planifie le reste de la méthode en lui donnant un scheduler dans le threadpool
			_Tache_t.ContinueWith(ùt => continuation(), CancellationToken.None, TaskContinuationOptions.None, SchedulerEnThreadpool_ts._csInstance_set);
		}

		readonly Task _Tache_t;
		readonly CancellationToken _Cancel_ct;
	}

	class SchedulerEnThreadpool_ts : TaskScheduler
	{
		/// <summary>
		/// instance unique
		/// </summary>
		public readonly static SchedulerEnThreadpool_ts _csInstance_set = new();

		readonly Task[] _NoTask_a = new Task[0];

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override IEnumerable<Task> GetScheduledTasks() => _NoTask_a;

		// ThreadPool : poster
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override void QueueTask(Task task)
		{
			ThreadPool.QueueUserWorkItem(_ => TryExecuteTask(task), false); // on provoque l'exécution "plus tard" en renmvoyant vers le threadpool
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
		{
			// Inline execution is allowed only on a pool thread. Any other thread sends the task
			// to QueueTask.
			if (!Thread.CurrentThread.IsThreadPoolThread)
			{
				return false;   // transfert sur le threadpool
			}

			TryExecuteTask(task); // on reste dans le thread courant
			return true;
		}
	}

	/// <summary>
	/// Exécuter pour la suite un thread qui n'est pas le thread courant.
	/// Poster =  exécution éventuelle plus tard même si l'exécution inline est possible.
	/// Example:
	/// await t.ContinueEnThreadPool();  // transfert dans le threadpool pour exécution
	/// Note: pour ne pas changer de thread si on est déjà dans le threadpool, athed pas poste()
	/// </summary>
	public readonly struct ZZContinueEnThreadPool_ts<R> : INotifyCompletion
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinueEnThreadPool_ts(Task<R> ùTache_t, CancellationToken sCancel_ct = default)
		{
			_Tache_t = ùTache_t;
			_Cancel_ct = sCancel_ct;
		}

		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _Tache_t.IsCompleted && Thread.CurrentThread.IsThreadPoolThread;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinueEnThreadPool_ts<R> GetAwaiter()
		{
			return this;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public R GetResult()
		{
			// Rethrows the task's original exception before the token is checked, as in the
			// non-generic awaiters.
			var res = _Tache_t.cResultat();
			_Cancel_ct.ThrowIfCancellationRequested();
			return res;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation)
		{
			// On planifie le reste de la méthode en lui donnant un scheduler dans le threadpool
			_Tache_t.ContinueWith(ùt => continuation(), CancellationToken.None, TaskContinuationOptions.None, SchedulerEnThreadpool_ts._csInstance_set);
		}

		readonly Task<R> _Tache_t;
		readonly CancellationToken _Cancel_ct;
	}

	/// <summary>
	/// Only useful when awaiting Task<T>
	/// Example:
	/// await tache.ContinuePosteEnThreadPool();
	/// </summary>
	/// <param name="ùThis"></param>
	/// <param name="sCancel_ct"></param>
	/// <returns></returns>
	public static ZZContinuePosteEnThreadPool_ts<R> ContinuePosteEnThreadPool<R>(this Task<R> ùThis, CancellationToken sCancel_ct = default)
	{
		return new ZZContinuePosteEnThreadPool_ts<R>(ùThis, sCancel_ct);
	}

	public readonly struct ZZContinuePosteEnThreadPool_ts<R> : INotifyCompletion
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinuePosteEnThreadPool_ts(Task<R> ùTache_t, CancellationToken sCancel_ct = default)
		{
			_Tache_t = ùTache_t;
			_Cancel_ct = sCancel_ct;
		}

		public bool IsCompleted
		{
			// Always false, so even a finished Task<R> resumes through a posted pool work item.
			[MethodImpl(MethodImplOptions.AggressiveInlining)] get => false;  // jamais fini pour forcer la passage par OnCompleted
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinuePosteEnThreadPool_ts<R> GetAwaiter()
		{
			return this;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public R GetResult()
		{
			var res = _Tache_t.cResultat();
			_Cancel_ct.ThrowIfCancellationRequested();
			return res;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation)
		{
			// On planifie le reste de la méthode en lui donnant un scheduler poster dans le threadpool
			_Tache_t.ContinueWith(ùt => continuation(), CancellationToken.None, TaskContinuationOptions.None, TaskExt.SchedulerPosteThreadpool_ts._csInstance_spt);
		}

		readonly Task<R> _Tache_t;
		readonly CancellationToken _Cancel_ct;
	}

	/// <summary>
	/// Only useful when awaiting Task
	/// Example:
	/// await tache.ContinuePosteEnMessageLoop();
	/// </summary>
	/// <param name="ùThis"></param>
	/// <param name="sCancel_ct"></param>
	/// <returns></returns>
	public static ZZContinuePosteEnMessageLoop_ts ContinuePosteEnMessageLoop(this Task ùThis, CancellationToken sCancel_ct = default)
	{
		return new ZZContinuePosteEnMessageLoop_ts(ùThis, sCancel_ct);
	}

	public readonly struct ZZContinuePosteEnMessageLoop_ts : INotifyCompletion
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinuePosteEnMessageLoop_ts(Task ùTache_t, CancellationToken sCancel_ct = default)
		{
			_Tache_t = ùTache_t;
			_Cancel_ct = sCancel_ct;
		}

		/// <summary>
		/// Always false, so the continuation is always posted to the message loop, even when the
		/// caller already runs there.
		/// </summary>
		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => false;  // jamais fini pour forcer la passage par OnCompleted
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinuePosteEnMessageLoop_ts GetAwaiter()
		{
			return this;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void GetResult() // rethrow les éventuelles exceptions et permet aussi de sortir d'un await sans avoir une valeur de retour
		{
			_Tache_t.AttendEtEnvoieException();
			_Cancel_ct.ThrowIfCancellationRequested();   // vue l'usage => comme une sorte d'await en l'occurence en un seul
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation)
		{
			// On planifie le reste de la méthode en lui donnant un scheduler poster dans le message loop
			_Tache_t.ContinueWith(ùt => continuation(), CancellationToken.None, TaskContinuationOptions.None, SchedulerPosteEnMessageLoop_ts._csInstance_spt);
		}

		readonly Task _Tache_t;
		readonly CancellationToken _Cancel_ct;
	}

	/// <summary>
	/// Only useful when awaiting Task<T>
	/// Example:
	/// await tache.ContinuePosteEnMessageLoop();
	/// </summary>
	/// <param name="ùThis"></param>
	/// <param name="sCancel_ct"></param>
	/// <returns></returns>
	public static ZZContinuePosteEnMessageLoop_ts<R> ContinuePosteEnMessageLoop<R>(this Task<R> ùThis, CancellationToken sCancel_ct = default)
	{
		return new ZZContinuePosteEnMessageLoop_ts<R>(ùThis, sCancel_ct);
	}

	public readonly struct ZZContinuePosteEnMessageLoop_ts<R> : INotifyCompletion
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinuePosteEnMessageLoop_ts(Task<R> ùTache_t, CancellationToken sCancel_ct = default)
		{
			_Tache_t = ùTache_t;
			_Cancel_ct = sCancel_ct;
		}

		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => false;  // jamais fini pour forcer la passage par OnCompleted
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinuePosteEnMessageLoop_ts<R> GetAwaiter()
		{
			return this;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public R GetResult()
		{
			var res = _Tache_t.cResultat();
			_Cancel_ct.ThrowIfCancellationRequested();
			return res;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation)
		{
			// On planifie le reste de la méthode en lui donnant un scheduler poster dans le message loop
			_Tache_t.ContinueWith(ùt => continuation(), CancellationToken.None, TaskContinuationOptions.None, SchedulerPosteEnMessageLoop_ts._csInstance_spt);
		}

		readonly Task<R> _Tache_t;
		readonly CancellationToken _Cancel_ct;
	}

	class SchedulerPosteEnMessageLoop_ts : TaskScheduler
	{
		/// <summary>
		/// instance unique
		/// </summary>
		public readonly static SchedulerPosteEnMessageLoop_ts _csInstance_spt = new();

		readonly Task[] _NoTask_a = new Task[0];

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override IEnumerable<Task> GetScheduledTasks() => _NoTask_a;

		// message loop : poster
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override void QueueTask(Task task)
		{
			// The work runs when the message loop processes the post, never during this call.
			SynchronizationContextExt.MessageLoop.Post(_ => TryExecuteTask(task), null);  // poste un travail vers le message loop (sera fait "plus tard")
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
		{
			// Without this, the framework could run the task inline on the current thread,
			// bypassing the message loop.
			return false;   // toujours tranférer dans le message loop (contrairement au framework qui fait exprès d'essayer si on est déjà sur le meme thread)
		}
	}

	/// <summary>
	/// GetAwaiter().GetResult() blocks until completion and throws the task's first exception
	/// directly, not wrapped in an AggregateException.
	/// </summary>
	public static R cResultat<R>(this Task<R> ùThis) => ùThis.GetAwaiter().GetResult();
	/// <summary>
	/// await rend la consommation des exceptions => appliquer une attente pour relancer les exceptions
	/// Dommage qu'il n'y ait pas d'await (await est pour les coroutines)
	/// </summary>
	/// <param name="ùThis"></param>

	public static void AttendEtEnvoieException(this Task ùThis) => ùThis.GetAwaiter().GetResult();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ConfiguredTaskAwaitable ContinueHorsContexte(this Task ùThis) => ùThis.ConfigureAwait(false);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ConfiguredValueTaskAwaitable ContinueHorsContexte(this ValueTask ùThis) => ùThis.ConfigureAwait(false);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ConfiguredTaskAwaitable<R> ContinueHorsContexte<R>(this Task<R> ùThis) => ùThis.ConfigureAwait(false);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ConfiguredValueTaskAwaitable<R> ContinueHorsContexte<R>(this ValueTask<R> ùThis) => ùThis.ConfigureAwait(false);

	/// <summary>
	/// With a token, the await resumes off the captured context and then throws if the token was
	/// cancelled. The token does not shorten the wait itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ZZContinueHorsContexte_ts ContinueHorsContexte(this Task ùThis, CancellationToken sCancel_ct) => new ZZContinueHorsContexte_ts(ùThis, sCancel_ct);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ZZContinueHorsContexteValueTask_ts ContinueHorsContexte(this ValueTask ùThis, CancellationToken sCancel_ct) => new ZZContinueHorsContexteValueTask_ts(ùThis, sCancel_ct);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ZZContinueHorsContexte_ts<R> ContinueHorsContexte<R>(this Task<R> ùThis, CancellationToken sCancel_ct) => new ZZContinueHorsContexte_ts<R>(ùThis, sCancel_ct);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ZZContinueHorsContexteValueTask_ts<R> ContinueHorsContexte<R>(this ValueTask<R> ùThis, CancellationToken sCancel_ct) => new ZZContinueHorsContexteValueTask_ts<R>(ùThis, sCancel_ct);

	public readonly struct ZZContinueHorsContexte_ts : INotifyCompletion
	{
		readonly ConfiguredTaskAwaitable.ConfiguredTaskAwaiter _Tache_cta;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinueHorsContexte_ts(Task ùTache_t, CancellationToken sCancel_ct = default)
		{
			// Captures an awaiter configured with ConfigureAwait(false), so the continuation does
			// not return to the caller's synchronization context.
			_Tache_cta = TaskExt.ContinueHorsContexte(ùTache_t).GetAwaiter();
			_Cancel_ct = sCancel_ct;
		}

		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _Tache_cta.IsCompleted;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinueHorsContexte_ts GetAwaiter() => this;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void GetResult()
		{
			_Tache_cta.GetResult();
			// Checked after the result, so a successful task still ends in
			// OperationCanceledException if the token was cancelled by the time the method
			// resumes.
			_Cancel_ct.ThrowIfCancellationRequested();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation) => _Tache_cta.OnCompleted(() => continuation());

		readonly CancellationToken _Cancel_ct;
	}

	public readonly struct ZZContinueHorsContexteValueTask_ts : INotifyCompletion
	{
		readonly ConfiguredValueTaskAwaitable.ConfiguredValueTaskAwaiter _Tache_cta;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinueHorsContexteValueTask_ts(ValueTask ùTache_t, CancellationToken sCancel_ct = default)
		{
			// A ValueTask may be consumed only once, so this struct must be awaited a single time.
			_Tache_cta = TaskExt.ContinueHorsContexte(ùTache_t).GetAwaiter();
			_Cancel_ct = sCancel_ct;
		}

		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _Tache_cta.IsCompleted;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinueHorsContexteValueTask_ts GetAwaiter() => this;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void GetResult()
		{
			_Tache_cta.GetResult();
			_Cancel_ct.ThrowIfCancellationRequested();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation) => _Tache_cta.OnCompleted(() => continuation());

		readonly CancellationToken _Cancel_ct;
	}

	public readonly struct ZZContinueHorsContexte_ts<R> : INotifyCompletion
	{
		readonly ConfiguredTaskAwaitable<R>.ConfiguredTaskAwaiter _Tache_cta;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinueHorsContexte_ts(Task<R> ùTache_t, CancellationToken sCancel_ct = default)
		{
			_Tache_cta = TaskExt.ContinueHorsContexte(ùTache_t).GetAwaiter();
			_Cancel_ct = sCancel_ct;
		}

		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _Tache_cta.IsCompleted;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinueHorsContexte_ts<R> GetAwaiter()
		{
			return this;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public R GetResult()
		{
			// The result is read first, so the task's exception wins over the cancellation check.
			var res = _Tache_cta.GetResult();
			_Cancel_ct.ThrowIfCancellationRequested();
			return res;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation)
		{
			_Tache_cta.OnCompleted(() => continuation());
		}

		readonly CancellationToken _Cancel_ct;
	}

	public readonly struct ZZContinueHorsContexteValueTask_ts<R> : INotifyCompletion
	{
		readonly ConfiguredValueTaskAwaitable<R>.ConfiguredValueTaskAwaiter _Tache_cta;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ùTache_t"></param>
		/// <param name="sCancel_ct"></param>
		public ZZContinueHorsContexteValueTask_ts(ValueTask<R> ùTache_t, CancellationToken sCancel_ct = default)
		{
			_Tache_cta = TaskExt.ContinueHorsContexte(ùTache_t).GetAwaiter();
			_Cancel_ct = sCancel_ct;
		}

		public bool IsCompleted
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _Tache_cta.IsCompleted;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ZZContinueHorsContexteValueTask_ts<R> GetAwaiter()
		{
			return this;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public R GetResult()
		{
			var res = _Tache_cta.GetResult();
			_Cancel_ct.ThrowIfCancellationRequested();
			return res;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void OnCompleted(Action continuation)
		{
			_Tache_cta.OnCompleted(() => continuation());
		}

		readonly CancellationToken _Cancel_ct;
	}
}
