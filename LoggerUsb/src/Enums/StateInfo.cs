/*
 * Status codes None to Exists, with fixed numbers 0 through 7.
 */
namespace Logger.Usb.Enums
{
    public enum StateInfo
    {
        None = 0,
        Ok = 1,
        Error = 2,
        Uninitialized = 3,
        NotFound = 4,
        Unknown = 5,
        Overflow = 6,
        Exists = 7

    }
}
