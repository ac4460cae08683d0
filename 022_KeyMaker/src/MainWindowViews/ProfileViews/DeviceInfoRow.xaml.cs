/*
 * Layout kinds a device information row can take, Header through Spacer.
 */
namespace KeyMaker.MainWindowViews.ProfileViews
{
    public enum DeviceInfoType
    {
        Header,
        Section,
        Label,
        Row,
        Box,
        Truncate,
        Spacer
    }
}
