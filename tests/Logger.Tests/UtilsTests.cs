/*
 * Tests CSV export of downloaded records, the mapping of stored project entities to the DTOs sent
 * to the logger, and ApiRequests.SendIntervals against a local HttpListener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Logger.Data.Entities;
using Logger.Usb.Dto;
using Logger.Utils;
using Logger.Win.WebApi;
using Xunit;

namespace Logger.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// Builds one 18-byte record: six time bytes, then average, maximum and rain count in
        /// BitConverter's byte order. Per the expected CSV, 26, 12, 13, 8, 30 and the second read
        /// as 2026-12-13 08:30.
        /// </summary>
        private static byte[] Record(byte second, float avg, float max, uint rain)
        {
            return new byte[] { 26, 12, 13, 8, 30, second }
                .Concat(BitConverter.GetBytes(avg)).Concat(BitConverter.GetBytes(max)).Concat(BitConverter.GetBytes(rain)).ToArray();
        }

        [Fact]
        public void ConvertDataToCsv_WritesAWholeRecordPerLine()
        {
            string exportPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // Two records plus five zero bytes, fewer than one record; the expected file has a
            // header and exactly two lines, so the tail yields no line.
            byte[] data = Record(0, 21.5f, -3.25f, 7).Concat(Record(15, 0.125f, 100f, 8)).Concat(new byte[5]).ToArray();
            // As MainForm saves the download: uppercase hex in a .data file beside the export.
            File.WriteAllText(Path.ChangeExtension(exportPath, "data"), BitConverter.ToString(data).Replace("-", ""));
            try
            {
                // 18 is the record length; the expected header puts Time before the given column
                // names and Rain after them.
                new ConvertDataToCsv(exportPath, 18, true, new List<string> { "T AVG", "T MAX" }).Convert();

                Assert.Equal(new[]
                {
                    "Time;T AVG;T MAX;Rain",
                    "2026-12-13 08:30:00;21.5;-3.25;7",
                    "2026-12-13 08:30:15;0.125;100;8"
                }, File.ReadAllLines(exportPath));
            }
            finally
            {
                File.Delete(exportPath);
                File.Delete(Path.ChangeExtension(exportPath, "data"));
            }
        }

        [Fact]
        public void ProjectEntToDto_RefersToPolynomsByTheirOrder_AndSendsParametersInIdOrder()
        {
            var project = new ProjectEntToDto { Polynomy = new List<Polynom> { new Polynom { Id = 4 }, new Polynom { Id = 9, A2 = 2.5f } } };
            var sensor = new SensorSelected { Ident = 7, Address = "3" };
            // Added out of Id order, as after a parameter was deleted and another added: the CSV
            // headers follow the Id order, so the logger must get the values in it too.
            sensor.ParamSelected.Add(new ParamSelected { Id = 6, IdPolynom = 9, StatFunc = 5, Active = 1, Send = 1 });
            sensor.ParamSelected.Add(new ParamSelected { Id = 2, IdPolynom = 4, StatFunc = 8, Active = 0, Send = 0 });

            Assert.Equal(-1, project.GetPolynomOrderIndexById(5));
            Assert.Equal(2.5f, project.GetPolynomDto(project.Polynomy[1]).A2);
            SensorDto dto = project.GetSensorDto(sensor);
            Assert.Equal(7, dto.Ident);
            Assert.Equal("3", dto.Address);
            // Parameters come out in Id order. Id 2 refers to polynom Id 4, at index 0, giving "0
            // 8 0 0"; Id 6 refers to Id 9, at index 1, giving "1 5 1 1". Id 5 is not in the list,
            // hence -1.
            Assert.Equal(new[] { "0 8 0 0", "1 5 1 1" }, dto.Params.Select(p => $"{p.Polynom} {p.StatFunc} {p.Active} {p.Send}"));
        }

        [Fact]
        public async Task ApiRequests_SendIntervals_IsTrueOnlyWhenTheServiceAccepts()
        {
            var requests = new ApiRequests();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:18090/queue/");
                listener.Start();
                // Answers one request with 200 and returns its body: devEui and the data bytes as
                // uppercase hex, form-encoded.
                Task<string> received = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                    return body;
                });

                Assert.True(requests.SendIntervals("70B3D57ED0001234", new byte[] { 0x0F, 0x00, 0x04, 0x00 }));
                Assert.Equal("devEui=70B3D57ED0001234&data=0F000400", await received);
            }
            // With the listener disposed nothing answers, so SendIntervals must return false.
            Assert.False(requests.SendIntervals("70B3D57ED0001234", new byte[] { 0x0F }));
        }
    }
}
