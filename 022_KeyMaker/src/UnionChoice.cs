/*
 * Numbering starts at one, so Cert is five and the zero default matches no member.
 */
namespace KeyMaker;

enum UnionChoice
{
    File = 1,
    Catalog,
    Blob,
    Signer,
    Cert
};
