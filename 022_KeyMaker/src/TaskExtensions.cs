/*
 * Extension methods that await a task only after a fixed delay, so the caller sees completion no
 * sooner than the given time.
 */
namespace KeyMaker
{
    public static class TaskExtensions
    {
        public static async Task WaitAtLeast(this Task task, TimeSpan minimumWait)
        {
            // The task already runs during the delay, so the total is about the longer of the two;
            // for example, a 300 ms delay and a 100 ms task take 300 ms.
            await Task.Delay(minimumWait);
            // A faulted task's exception surfaces only after the delay ends.
            await task;
        }

        public static Task WaitAtLeast(this Task task, int milliseconds)
        {
            return WaitAtLeast(task, TimeSpan.FromMilliseconds(milliseconds));
        }

        public static async Task<T> WaitAtLeast<T>(this Task<T> task, TimeSpan minimumWait)
        {
            await Task.Delay(minimumWait);
            return await task;
        }

        public static Task<T> WaitAtLeast<T>(this Task<T> task, int milliseconds)
        {
            return WaitAtLeast(task, TimeSpan.FromMilliseconds(milliseconds));
        }
    }
}
