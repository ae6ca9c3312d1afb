/*
 * Bus-sensor queries per logger that run in the database: counting, address uniqueness and finding
 * the rain sensor, which is the one whose RainSensor is 1. GetAll and GetRainSensor load each
 * sensor's parameters too.
 */
using System.Collections.Generic;
using System.Linq;
using Framework.Data;
using Logger.Data.Entities;
using Microsoft.EntityFrameworkCore;

namespace Logger.Data
{
    public class SensorRepository : Repository<SensorSelected>
    {
        public SensorRepository(DbContext context) : base(context)
        {
        }

        /// <summary>
        /// With each sensor's parameters loaded.
        /// </summary>
        public override List<SensorSelected> GetAll()
        {
            return _context.Set<SensorSelected>().Include(p => p.ParamSelected).ToList();
        }

        public int GetCount(int idLogger)
        {
            return _context.Set<SensorSelected>().Count(p => p.IdLogger == idLogger);
        }

        /// <summary>
        /// True when another sensor of the logger, not the one with the given id, has the address.
        /// </summary>
        public bool AddressExists(int idLogger, int id, string address)
        {
            // The edited sensor's own id is excluded, so saving it with its address unchanged is
            // not a duplicate. An id that no sensor has checks the address against every sensor of
            // the logger.
            return _context.Set<SensorSelected>().Any(p => p.IdLogger == idLogger && p.Id != id && p.Address == address);
        }

        public SensorSelected GetRainSensor(int idLogger)
        {
            // The result is null when the logger has no rain sensor. If several sensors have
            // RainSensor 1, the first one the database returns is taken.
            return _context.Set<SensorSelected>().Include(p => p.ParamSelected).FirstOrDefault(p => p.IdLogger == idLogger && p.RainSensor == 1);
        }

        public bool RainSensorExists(int idLogger)
        {
            return _context.Set<SensorSelected>().Any(p => p.IdLogger == idLogger && p.RainSensor == 1);
        }
    }
}
