/*
 * Selects one of two allocation methods; HGlobal, being zero, is the default.
 */
namespace KeyMaker;

enum AllocMethod
{
    HGlobal,
    CoTaskMem
};
