/*
 * Three result codes, Ok, Error and NoData, fixed at 0 to 2.
 */
namespace Logger.Usb
{
    public enum DataDownloadResult
    {
        Ok = 0,
        Error = 1,
        NoData = 2
    }
}
