/*
 * Checks the database rules the repositories keep, each test against its own new .db file in the
 * temp folder. xUnit builds a new instance for every test and calls Dispose afterwards, so no rows
 * carry over between tests. Rows are added through one UnitOfWork and committed at once. Where a
 * check must see only what was stored, a second UnitOfWork over the same file reads it back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Framework.Win.Params;
using Logger.Data;
using Logger.Data.Entities;
using Logger.Win.Params;
using Xunit;

namespace Logger.Tests
{
    /// <summary>
    /// The data rules the program's jobs rest on, against a new database file.
    /// </summary>
    public class DataTests : IDisposable
    {
        private readonly string _dbFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        private readonly UnitOfWork _unitOfWork;

        public DataTests()
        {
            _unitOfWork = new UnitOfWork(new LoggerDbContext(_dbFile));
        }

        public void Dispose()
        {
            File.Delete(_dbFile);
        }

        /// <summary>
        /// Commits at once so the returned logger carries the Id that the tests then use as the
        /// foreign key of sensors and settings.
        /// </summary>
        private DataLogger AddLogger(string devEui)
        {
            var logger = new DataLogger { DevEui = devEui, Description = "Logger " + devEui };
            _unitOfWork.DataLogger.Add(logger);
            _unitOfWork.Commit();
            return logger;
        }

        private SensorSelected AddSensor(int idLogger, string address, int rainSensor = 0)
        {
            var sensor = new SensorSelected { IdLogger = idLogger, Ident = 1, Address = address, Active = true, RainSensor = rainSensor };
            _unitOfWork.Sensor.Add(sensor);
            _unitOfWork.Commit();
            return sensor;
        }

        [Fact]
        public void SensorAddress_IsUniqueWithinItsLoggerOnly()
        {
            int first = AddLogger("01").Id;
            int second = AddLogger("02").Id;
            SensorSelected sensor = AddSensor(first, "1");

            // The second argument is the Id to leave out. 0, for a sensor not yet stored, finds
            // the clash. The sensor's own Id lets it keep its address. The same address under
            // another logger does not clash.
            Assert.True(_unitOfWork.Sensor.AddressExists(first, 0, "1"));
            Assert.False(_unitOfWork.Sensor.AddressExists(first, sensor.Id, "1"));
            Assert.False(_unitOfWork.Sensor.AddressExists(second, 0, "1"));
        }

        [Fact]
        public void Counts_RainSensorAndPolynomUse_FollowTheLogger()
        {
            int idLogger = AddLogger("01").Id;
            int other = AddLogger("02").Id;
            var polynom = new Polynom { IdLogger = idLogger, A1 = 1, Active = true };
            _unitOfWork.Polynom.Add(polynom);
            SensorSelected sensor = AddSensor(idLogger, "1");
            // The rain sensor has the blank address " " and still counts among this logger's two
            // sensors. The other logger's sensor has no parameters, so that logger's parameter
            // count is 0.
            SensorSelected rain = AddSensor(idLogger, " ", 1);
            AddSensor(other, "1");
            _unitOfWork.Parameter.Add(new ParamSelected { IdSensorSelected = sensor.Id, IdPolynom = polynom.Id, Active = 1 });
            _unitOfWork.Parameter.Add(new ParamSelected { IdSensorSelected = rain.Id, Active = 1 });
            _unitOfWork.Commit();

            Assert.Equal(2, _unitOfWork.Sensor.GetCount(idLogger));
            Assert.Equal(2, _unitOfWork.Parameter.GetCount(idLogger));
            Assert.Equal(0, _unitOfWork.Parameter.GetCount(other));
            Assert.Equal(1, _unitOfWork.Polynom.GetCount(idLogger));
            // A single parameter that refers to the polynom is enough for PolynomUsed; an Id
            // nothing refers to gives false.
            Assert.True(_unitOfWork.Parameter.PolynomUsed(polynom.Id));
            Assert.False(_unitOfWork.Parameter.PolynomUsed(polynom.Id + 1));
            Assert.True(_unitOfWork.Sensor.RainSensorExists(idLogger));
            Assert.False(_unitOfWork.Sensor.RainSensorExists(other));

            // A new UnitOfWork reads the rain sensor from the file, so its ParamSelected comes
            // from storage; the parameter added without a polynom reads back IdPolynom 0.
            SensorSelected found = new UnitOfWork(new LoggerDbContext(_dbFile)).Sensor.GetRainSensor(idLogger);
            Assert.Equal(rain.Id, found.Id);
            Assert.Equal(0, found.ParamSelected.Single().IdPolynom);
        }

        [Fact]
        public void LoggerWithSensors_IsNotDeleted_AndTheUnitOfWorkGoesOn()
        {
            DataLogger logger = AddLogger("01");
            AddSensor(logger.Id, "1");
            _unitOfWork.DataLogger.Remove(logger);

            // Removing a logger that still has a sensor must fail at Commit, and the same
            // UnitOfWork must then keep working for the adds and removals that follow.
            Assert.ThrowsAny<Exception>(() => _unitOfWork.Commit());
            DataLogger bare = AddLogger("02");
            _unitOfWork.LoggerSettings.Add(new LoggerSettings { IdLogger = bare.Id, MeasInterval = 15 });
            _unitOfWork.Commit();
            _unitOfWork.DataLogger.Remove(bare);
            _unitOfWork.Commit();

            // Read back through a fresh context, only "01" is left and no settings row remains. So
            // the failed removal was not stored, and the bare logger went together with its
            // settings.
            var fresh = new UnitOfWork(new LoggerDbContext(_dbFile));
            Assert.Equal(new[] { "01" }, fresh.DataLogger.GetAll().Select(p => p.DevEui));
            Assert.Empty(fresh.LoggerSettings.GetAll());
        }

        [Fact]
        public void DeletingASensor_DeletesItsParameters()
        {
            SensorSelected sensor = AddSensor(AddLogger("01").Id, "1");
            _unitOfWork.Parameter.Add(new ParamSelected { IdSensorSelected = sensor.Id, Active = 1 });
            _unitOfWork.Commit();

            // The sensor is loaded and removed through a second UnitOfWork, and a third confirms
            // that its parameter row went with it.
            var fresh = new UnitOfWork(new LoggerDbContext(_dbFile));
            fresh.Sensor.Remove(fresh.Sensor.GetById(sensor.Id));
            fresh.Commit();

            Assert.Empty(new UnitOfWork(new LoggerDbContext(_dbFile)).Parameter.GetAll());
        }

        [Fact]
        public void StoredLanguage_IsTheCultureTheStartApplies()
        {
            var controller = new AppParamController(_unitOfWork);
            controller.LoadData();
            var appParams = new AppParams(controller) { Language = "cs-CZ" };
            appParams.Save();

            // The thread's UI culture is saved and restored in finally, since SetupLanguage
            // changes it for whatever runs on this thread afterwards.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // A separate UnitOfWork makes the language come from the file; the resource lookup
                // then returns the text for that culture.
                Win.Bootstrap.Bootstrap.SetupLanguage(new UnitOfWork(new LoggerDbContext(_dbFile)));
                Assert.Equal("cs-CZ", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("USB připojeno", Win.Properties.Resources.UsbConnected);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
