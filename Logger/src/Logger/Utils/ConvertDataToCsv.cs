using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Logger.Utils
{
    /// <summary>
    /// Converts downloaded data, saved as hex text next to the export file with the extension
    /// .data, to CSV. A record is 6 time bytes (year - 2000, month, day, hour, minute, second),
    /// a 4-byte little-endian float per header and, with a rain sensor, a 4-byte little-endian rain
    /// counter. Values are separated by ';' and use a decimal point, whatever the culture.
    /// </summary>
    public class ConvertDataToCsv
    {
        private const string _SEPARATOR = ";";

        private readonly string _exportPath;
        private readonly int _bytes;
        private readonly bool _rainSensor;
        private readonly List<string> _headers;

        public ConvertDataToCsv(string exportPath, int bytes, bool rainSensor, List<string> headers)
        {
            _exportPath = exportPath;
            _bytes = bytes;
            _rainSensor = rainSensor;
            _headers = headers;
        }

        /// <summary>
        /// Writes a line per whole record; a part record at the end is left out.
        /// </summary>
        public void Convert()
        {
            string hex = File.ReadAllText(Path.ChangeExtension(_exportPath, "data"));
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = System.Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }

            List<string> lines = new List<string>();
            lines.Add(string.Join(_SEPARATOR, new[] { "Time" }.Concat(_headers).Concat(_rainSensor ? new[] { "Rain" } : new string[0])));
            for (int p = 0; p + _bytes <= data.Length; p += _bytes)
            {
                List<string> values = new List<string>();
                values.Add(string.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", 2000 + data[p], data[p + 1], data[p + 2], data[p + 3], data[p + 4], data[p + 5]));
                for (int h = 0; h < _headers.Count; h++)
                {
                    values.Add(BitConverter.ToSingle(data, p + 6 + 4 * h).ToString(CultureInfo.InvariantCulture));
                }
                if (_rainSensor)
                {
                    values.Add(BitConverter.ToUInt32(data, p + 6 + 4 * _headers.Count).ToString(CultureInfo.InvariantCulture));
                }
                lines.Add(string.Join(_SEPARATOR, values));
            }
            File.WriteAllLines(_exportPath, lines, Encoding.UTF8);
        }
    }
}
