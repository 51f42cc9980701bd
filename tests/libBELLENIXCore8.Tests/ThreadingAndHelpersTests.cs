/*
 * Covers the asynchronous lock, task combinators that stop on the first failure, posting work to
 * the thread pool or a SynchronizationContext, exception conversion, reflection and enum helpers,
 * and a few small DTO rules. Every await that could hang is bounded by the shared Timeout. A
 * broken wait therefore fails the test after ten seconds instead of blocking the run.
 */
using com.quaronix.Threads;
using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO;
using libBELLENIXCore8.DTO.Tests;
using com.quaronix.Hardware;
using net.obrenor.Ext;
using net.obrenor.Sys;
using net.obrenor.Threads;
using System.Reflection;

namespace libBELLENIXCore8.Tests;

public class ThreadingAndHelpersTests
{
    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task AsyncLockWaitsForTheHolderAndGivesItsData()
    {
        var asyncLock = new AsyncLock();
        // The first holder keeps the lock until it is disposed. The 100 ms pause gives a wrongly
        // granted second lock time to complete before it is checked.
        var first = await asyncLock.tsLockAsync();
        var second = asyncLock.tsLockAsync();
        await Task.Delay(100);
        Assert.False(second.IsCompleted);

        // Disposing the first handle releases the lock, and the pending request is then granted.
        first.Dispose();
        (await second.WaitAsync(Timeout)).Dispose();

        // The data given to the constructor is exposed through the held handle.
        var withData = new AsyncLock<string>("data");
        using var locked = await withData.tsLockAsync();
        Assert.Equal("data", locked.Data);
    }

    [Fact]
    public async Task WhenAllOrWhenAnyExceptionReturnsThrowsEarlyAndCancels()
    {
        // Completes normally once every task has completed.
        await TaskExt.WhenAllOrWhenAnyExceptionAsync([Task.Delay(10), Task.CompletedTask]).WaitAsync(Timeout);

        // never is left unset, so each call below can only finish through the failing task or the
        // token. The exception surfaces without waiting for the other task, and the 50 ms token
        // cancels the wait. ThrowsAnyAsync also accepts TaskCanceledException, which derives from
        // OperationCanceledException.
        var never = new TaskCompletionSource();
        await Assert.ThrowsAsync<InvalidOperationException>(() =>
            TaskExt.WhenAllOrWhenAnyExceptionAsync([never.Task, Task.FromException(new InvalidOperationException())]).WaitAsync(Timeout));

        using var cancel = new CancellationTokenSource(50);
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() =>
            TaskExt.WhenAllOrWhenAnyExceptionAsync([never.Task], cancel.Token).WaitAsync(Timeout));

        // WhenAllEx shows the same early failure.
        await Assert.ThrowsAsync<InvalidOperationException>(() =>
            TaskExt.WhenAllEx(never.Task, Task.FromException(new InvalidOperationException())).WaitAsync(Timeout));
    }

    [Fact]
    public async Task PoolAndSynchronizationContextPostTheWork()
    {
        // After awaiting tsPoste with a priority, the code runs on a thread-pool thread.
        await Task.Run(async () =>
        {
            await Pool.tsPoste(ThreadPriority.Normal);
            Assert.True(Thread.CurrentThread.IsThreadPoolThread);
        });
        // An already cancelled token makes tsPoste throw OperationCanceledException.
        using var cancelled = new CancellationTokenSource();
        cancelled.Cancel();
        await Assert.ThrowsAsync<OperationCanceledException>(async () => await Pool.tsPoste(cancelled.Token));

        // posteAsync runs the function on the context and returns its value. It unwraps a returned
        // task and passes on that task's exception.
        var context = new SynchronizationContext();
        Assert.Equal(42, await context.posteAsync(() => 42).WaitAsync(Timeout));
        Assert.Equal(43, await context.posteAsync(() => Task.FromResult(43)).WaitAsync(Timeout));
        await Assert.ThrowsAsync<InvalidOperationException>(() => context.posteAsync(() => Task.FromException(new InvalidOperationException())).WaitAsync(Timeout));

        var ran = new TaskCompletionSource();
        // Postier_a returns a posting delegate. The delegate from a null context is invoked too,
        // and that call returns without throwing.
        context.Postier_a()(() => ran.SetResult());
        ((SynchronizationContext)null!).Postier_a()(() => { });
        await ran.Task.WaitAsync(Timeout);
    }

    /// <summary>
    /// A separate method, so its name shows up in the stack trace checked below.
    /// </summary>
    static void ThrowsIo() => throw new IOException("disk");

    [Fact]
    public void ExceptionsConvertKeepingMessageAndStack()
    {
        // Rethrow turns the caught IOException into a FormatException with the same message and a
        // stack trace that still names ThrowsIo.
        var converted = Assert.Throws<FormatException>(() =>
        {
            try { ThrowsIo(); }
            catch (IOException e) { throw e.Rethrow<FormatException>()!; }
        });
        Assert.Equal("disk", converted.Message);
        Assert.Contains(nameof(ThrowsIo), converted.StackTrace);
        // A cancellation is not converted: Rethrow throws the OperationCanceledException itself.
        Assert.Throws<OperationCanceledException>(() => new OperationCanceledException().Rethrow<FormatException>());

        // ConvertTo builds the target type with the original message and inner exception.
        // MessageSet replaces the message, and the verbose text names both the exception type and
        // the inner one.
        var plain = new IOException("disk", new TimeoutException("inner")).ConvertTo<FormatException>()!;
        Assert.Equal(("disk", "inner"), (plain.Message, plain.InnerException!.Message));
        Assert.Equal("new text", plain.MessageSet("new text").Message);
        var verbose = plain.cToStringVerbose_s().ToString();
        Assert.Contains("System.FormatException", verbose);
        Assert.Contains("System.TimeoutException", verbose);
    }

    /// <summary>
    /// _hidden is private to Base, so Type.GetField on Derived does not see it, while
    /// getFieldRecursive walks up to the base type.
    /// </summary>
    class Base { private int _hidden = 1; public int Hidden => _hidden; }
    class Derived : Base { }

    [Fact]
    public void TypeAndEnumHelpers()
    {
        // _csVrai_b tells whether the type argument is unmanaged: true for int, false for string.
        Assert.True(TypeExt.Unmanaged<int>._csVrai_b);
        Assert.False(TypeExt.Unmanaged<string>._csVrai_b);
        Assert.NotNull(typeof(Derived).getFieldRecursive("_hidden", BindingFlags.Instance | BindingFlags.NonPublic));
        Assert.Null(typeof(Derived).getFieldRecursive("_none", BindingFlags.Instance | BindingFlags.NonPublic));
        Assert.NotNull(typeof(string).getFieldRecursive("Empty"));   // without flags, as Type.GetField
        Assert.Equal(IntPtr.Size, SizeOf<string>._csManaged_s32);     // though a string cannot be marshalled

        // The enum checks take the raw value as a byte: 3 is a defined DataType value and 42 is
        // not, and the throwing variant uses the exception type given.
        Assert.True(typeof(DataType).cEnumExiste_b_ts((byte)3));
        Assert.False(typeof(DataType).cEnumExiste_b_ts((byte)42));
        Assert.Throws<FormatException>(() => typeof(DataType).cEnumThrowSiInconnu_ts<FormatException>((byte)42));
        // parse_ts parses by member name and throws FormatException for an unknown name.
        Assert.Equal(DataType.Int, EnumExt.parse_ts<DataType>("Int"));
        Assert.Throws<FormatException>(() => EnumExt.parse_ts<DataType>("nope"));
    }

    [Fact]
    public void QueueTemplatesAndAverageFlowRate()
    {
        // With capacity 2, enqueueing a third item drops the oldest, which leaves 2 and 3.
        var queue = new FixedSizeQueue<int>(2);
        foreach (var i in new[] { 1, 2, 3 }) queue.Enqueue(i);
        Assert.Equal([2, 3], queue);

        // XlsxModelFileName derives from the standard tag and the cyclic flag. The colon becomes
        // an underscore, cyclic tests get a _cyclic suffix, and some tags map to names that differ
        // beyond that, as the last two cases show.
        string Template(string tag, bool cyclic = false) =>
            new MTPTestInformations { Standard = new TestStandard { Tag = tag }, IsCyclicTest = cyclic }.XlsxModelFileName;
        Assert.Equal("ISO16889_2022.xlsx", Template("ISO16889:2022"));
        Assert.Equal("ISO23369_14085-3_cyclic.xlsx", Template("ISO23369_14085-3", cyclic: true));
        Assert.Equal("MILDTL8815_2020.xlsx", Template("MILDDTL8815:2020"));
        Assert.Equal("iso19438_2023.xlsx", Template("iso19438:2022"));

        // The average flow rate is the mean of low and high, (10 + 30) / 2 = 20 l/min, with the
        // unit kept.
        var system = new MTPCyclicTestSystem();
        system.LowFlowRate = new PhysicalValue(10, "l/min");
        system.HighFlowRate = new PhysicalValue(30, "l/min");
        Assert.Equal(new PhysicalValue(20, "l/min"), system.AverageFlowRate);
    }
}
