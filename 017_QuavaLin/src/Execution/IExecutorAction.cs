/*
 * Non-generic view of an executor action, returning results boxed as object.
 */
namespace QuavaLin.Execution;

public interface IExecutorAction
{
    public string Name { get; }
    Task<object> ExecuteAsync();
    Task<object> AwaitResult();
    object GetResult();
}
