/*
 * Mode codes None, Settings, GetData, Info and FwUpdate, numbered 0 to 4.
 */
namespace Logger.Usb.Enums
{
    public enum LoggerState
    {
        None = 0,
        Settings = 1,
        GetData = 2,
        Info = 3,
        FwUpdate = 4
    }
}
