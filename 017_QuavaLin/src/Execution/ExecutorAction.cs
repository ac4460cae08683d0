/*
 * Wraps one unit of work as an asynchronous function returning T, whatever delegate shape it
 * arrives in, and records the outcome in a TaskCompletionSource. One caller runs ExecuteAsync, and
 * others wait on AwaitResult or block on GetResult. Those complete only after that run finishes.
 */
namespace QuavaLin.Execution;

public class ExecutorAction<T> : IExecutorAction
{
    public string Name { get; }
    private readonly Func<Task<T>> _asyncFunc;
    private readonly TaskCompletionSource<T> _completionSource;
    public ExecutorAction(string? name, Func<Task<T>> asyncFunc)
    {
        Name = name ?? "<Unknown>";
        _asyncFunc = asyncFunc;
        _completionSource = new TaskCompletionSource<T>();
    }
    public ExecutorAction(string? name, Func<Task> asyncAction) :
        this(name, new Func<Task<T>>(async () => { await asyncAction.Invoke(); return default!; }))
    { }
    public ExecutorAction(string? name, Func<T> func) :
        this(name, new Func<Task<T>>(() => Task.FromResult(func.Invoke())))
    { }
    public ExecutorAction(string? name, Action action) :
        this(name, new Func<Task<T>>(() => { action.Invoke(); return Task.FromResult<T>(default!); }))
    { }
    public async Task<T> ExecuteAsync()
    {
        try
        {
            T aResult = await _asyncFunc();
            _completionSource.SetResult(aResult);
            return aResult;
        }
        catch (Exception ex)
        {
            // The exception is stored so that AwaitResult and GetResult rethrow it, while the
            // runner itself gets default and no throw.
            _completionSource.SetException(ex);
            return default!;
        }
    }
    public Task<T> AwaitResult() => _completionSource.Task;
    public T GetResult() => _completionSource.Task.GetAwaiter().GetResult();

    async Task<object> IExecutorAction.ExecuteAsync() => (await ExecuteAsync())!;
    async Task<object> IExecutorAction.AwaitResult() => (await AwaitResult())!;
    object IExecutorAction.GetResult() => GetResult()!;
}
