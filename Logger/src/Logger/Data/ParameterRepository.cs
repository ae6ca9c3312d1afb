/*
 * Sensor-parameter queries that run in the database: GetById also loads the referenced polynom,
 * GetCount counts a logger's parameters through each parameter's sensor, and PolynomUsed tells
 * whether any parameter refers to a polynom.
 */
using System.Linq;
using Framework.Data;
using Logger.Data.Entities;
using Microsoft.EntityFrameworkCore;

namespace Logger.Data
{
    public class ParameterRepository : Repository<ParamSelected>
    {
        public ParameterRepository(DbContext context) : base(context)
        {
        }

        /// <summary>
        /// With its polynom loaded; none while IdPolynom is 0.
        /// </summary>
        public override ParamSelected GetById(int id)
        {
            ParamSelected param = base.GetById(id);
            if (param != null)
            {
                _context.Entry(param).Reference(p => p.Polynom).Load();
            }
            return param;
        }

        /// <summary>
        /// Parameters of all the logger's sensors.
        /// </summary>
        public int GetCount(int idLogger)
        {
            // The filter goes through the SensorSelected navigation, so EF Core turns it into a
            // join and loads no sensors.
            return _context.Set<ParamSelected>().Count(p => p.SensorSelected.IdLogger == idLogger);
        }

        public bool PolynomUsed(int idPolynom)
        {
            // The context restricts deleting a polynom that a parameter still refers to, so this
            // answers whether such a delete can succeed.
            return _context.Set<ParamSelected>().Any(p => p.IdPolynom == idPolynom);
        }
    }
}
