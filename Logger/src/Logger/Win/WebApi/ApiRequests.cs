using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;

namespace Logger.Win.WebApi
{
    /// <summary>
    /// Requests to the LoRaWAN web service, whose address is the setting ApiUrl of the program's
    /// configuration file.
    /// </summary>
    public class ApiRequests
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ApiRequests));

        /// <summary>
        /// Asks the service to queue the interval bytes (as hex) for the device with the DevEUI;
        /// true when it accepts, false on any failure, no answer included.
        /// </summary>
        public bool SendIntervals(string devEui, byte[] data)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.UploadValues(ConfigurationManager.AppSettings["ApiUrl"], new NameValueCollection
                    {
                        { "devEui", devEui },
                        { "data", BitConverter.ToString(data).Replace("-", string.Empty) }
                    });
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }
        }
    }
}
