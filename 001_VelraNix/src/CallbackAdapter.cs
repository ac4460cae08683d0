/*
 * Holds one untyped native pointer in a private unsafe field.
 */
#nullable enable
internal class CallbackAdapter
{
    private unsafe void* user_data;
}
