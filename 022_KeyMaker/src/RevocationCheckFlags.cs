/*
 * Two revocation settings numbered implicitly: None is zero and WholeChain is one.
 */
namespace KeyMaker;

enum RevocationCheckFlags
{
    None,
    WholeChain
};
