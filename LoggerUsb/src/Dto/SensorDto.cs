/*
 * Sensor record with Ident, Address and a Params list that starts as null.
 */
namespace Logger.Usb.Dto
{
    using System.Collections.Generic;

    public class SensorDto
    {
        public int Ident { get; set; }

        public string Address { get; set; }

        public List<ParamDto> Params { get; set; }
    }
}
