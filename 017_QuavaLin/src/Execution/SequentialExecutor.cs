/*
 * Runs queued work one item at a time on a single long-running background task, in the order the
 * items were added. Each public Execute overload wraps its delegate in an ExecutorAction, queues
 * it, and then awaits or blocks on that action's result, which the background loop fills in.
 * Failures reach the caller through the action, not through the loop. Dispose cancels the loop and
 * releases the queue.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using BILogging;

namespace QuavaLin.Execution;

public class SequentialExecutor : IDisposable
{
    public string Name { get; }
    private bool _disposed;
    private readonly BlockingCollection<IExecutorAction> _queue;
    private readonly CancellationTokenSource _cancellationTokenSource;
    public SequentialExecutor(string? name)
    {
        Name = name ?? nameof(SequentialExecutor);
        _queue = new BlockingCollection<IExecutorAction>();
        _cancellationTokenSource = new CancellationTokenSource();
        var aToken = _cancellationTokenSource.Token;
        _ = Task.Factory.StartNew(async () =>
        {
            foreach (IExecutorAction aExecutorAction in _queue.GetConsumingEnumerable(aToken))
            {
                Log.Write(LogMode.Debug, $"{Name}: Executing [{aExecutorAction.Name}]");
                // Awaiting here holds back the next item until this one finishes, which keeps
                // execution strictly sequential even for asynchronous work.
                _ = await aExecutorAction.ExecuteAsync();
                Log.Write(LogMode.Debug, $"{Name}: Executed [{aExecutorAction.Name}]");
            }
        }, aToken, TaskCreationOptions.LongRunning, TaskScheduler.Default);
    }

    /// <summary>
    /// CallerMemberName fills actionName with the calling member's name, which appears in the log
    /// lines.
    /// </summary>
    public async Task<T> ExecuteAsync<T>(Func<Task<T>> asyncFunc, [CallerMemberName] string? actionName = null) =>
        await ExecuteActionAsync(new ExecutorAction<T>(actionName, asyncFunc));
    public async Task<T> ExecuteAsync<T>(Func<T> func, [CallerMemberName] string? actionName = null) =>
        await ExecuteActionAsync(new ExecutorAction<T>(actionName, func));
    public async Task ExecuteAsync(Func<Task> asyncAction, [CallerMemberName] string? actionName = null) =>
        _ = await ExecuteActionAsync(new ExecutorAction<object>(actionName, asyncAction));
    public async Task ExecuteAsync(Action action, [CallerMemberName] string? actionName = null) =>
        _ = await ExecuteActionAsync(new ExecutorAction<object>(actionName, action));

    public T Execute<T>(Func<T> func, [CallerMemberName] string? actionName = null) =>
        ExecuteAction(new ExecutorAction<T>(actionName, func));
    public void Execute(Action action, [CallerMemberName] string? actionName = null) =>
        _ = ExecuteAction(new ExecutorAction<object>(actionName, action));
    private async Task<T> ExecuteActionAsync<T>(ExecutorAction<T> executorAction)
    {
        // The loop started in the constructor picks up the queued item.
        _ = _queue.TryAdd(executorAction);
        Log.Write(LogMode.Debug, $"{Name}: Queued [{executorAction.Name}]");
        return await executorAction.AwaitResult();
    }

    private T ExecuteAction<T>(ExecutorAction<T> executorAction)
    {
        _ = _queue.TryAdd(executorAction);
        Log.Write(LogMode.Debug, $"{Name}: Queued [{executorAction.Name}]");
        // Blocks the calling thread until the background loop has run the action, and rethrows any
        // exception the action stored.
        return executorAction.GetResult();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    private void Dispose(bool disposing)
    {
        if (_disposed)
            return;

        if (disposing)
        {
            // Cancelling the token ends the consuming enumeration, which stops the background
            // loop.
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
            _queue.Dispose();
        }

        _disposed = true;
    }
    ~SequentialExecutor() => Dispose(false);
}
