/*
 * A logger device row with its key, DevEUI and description. Caption joins the last two, so
 * description "Field" and DevEUI "A1" give "Field (A1)".
 */
using Framework.Utils.Interface;

namespace Logger.Data.Entities
{
    public class DataLogger : IEntity
    {
        public int Id { get; set; }

        public string DevEui { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Text of the logger combo.
        /// </summary>
        public string Caption => Description + " (" + DevEui + ")";
    }
}
