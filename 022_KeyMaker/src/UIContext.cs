/*
 * Two contexts: Execute, which is zero and the default, and Install, which is one.
 */
namespace KeyMaker;

enum UIContext
{
    Execute,
    Install
};
