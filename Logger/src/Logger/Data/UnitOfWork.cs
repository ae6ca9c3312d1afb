using System.Linq;
using Framework.Data;
using Logger.Data.Entities;
using Microsoft.EntityFrameworkCore;

namespace Logger.Data
{
    /// <summary>
    /// The repositories of one database context, saved together by Commit.
    /// </summary>
    public class UnitOfWork
    {
        private readonly LoggerDbContext _context;

        public UnitOfWork(LoggerDbContext context)
        {
            _context = context;
            DataLogger = new Repository<DataLogger>(context);
            LoggerSettings = new Repository<LoggerSettings>(context);
            Sensor = new SensorRepository(context);
            Parameter = new ParameterRepository(context);
            Polynom = new PolynomRepository(context);
            AppParam = new Repository<AppParam>(context);
        }

        public Repository<DataLogger> DataLogger { get; }

        public Repository<LoggerSettings> LoggerSettings { get; }

        public SensorRepository Sensor { get; }

        public ParameterRepository Parameter { get; }

        public PolynomRepository Polynom { get; }

        public Repository<AppParam> AppParam { get; }

        /// <summary>
        /// Saves the pending changes. When saving fails they are dropped before the error is
        /// thrown on, so the unit of work can still be used.
        /// </summary>
        public void Commit()
        {
            try
            {
                _context.SaveChanges();
            }
            catch
            {
                foreach (var entry in _context.ChangeTracker.Entries().ToList())
                {
                    if (entry.State == EntityState.Added)
                    {
                        entry.State = EntityState.Detached;
                    }
                    else if (entry.State != EntityState.Unchanged)
                    {
                        entry.CurrentValues.SetValues(entry.OriginalValues);
                        entry.State = EntityState.Unchanged;
                    }
                }
                throw;
            }
        }
    }
}
