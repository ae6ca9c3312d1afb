/*
 * Progress stages None, Start, InProgress, Completed and Error, numbered 0 to 4.
 */
namespace Logger.Usb
{
    public enum UsbState
    {
        None = 0,
        Start = 1,
        InProgress = 2,
        Completed = 3,
        Error = 4
    }
}
