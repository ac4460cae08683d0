/*
 * Import dialog modes numbered zero to three in order; None is the default.
 */
namespace KeyMaker.MainWindowViews;

public enum ImportDialogMode
{
    None,
    Camera,
    Code,
    Progress
}
