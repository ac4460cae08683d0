/*
 * Logging sink whose static Log method discards every message passed in.
 */
#nullable enable
internal class NoOpLoggingAdapter
{
    public static void Log(string msg)
    {
    }

    public NoOpLoggingAdapter()
    {
    }
}
