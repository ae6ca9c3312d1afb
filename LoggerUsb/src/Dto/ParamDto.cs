/*
 * Four integer settings held for each entry of a sensor's Params list.
 */
namespace Logger.Usb.Dto
{
    public class ParamDto
    {
        public int Polynom { get; set; }

        public int StatFunc { get; set; }

        public int Active { get; set; }

        public int Send { get; set; }
    }
}
