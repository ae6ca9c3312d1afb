using System.IO;
using Logger.Data.Entities;
using Logger.Win.Init;
using Microsoft.EntityFrameworkCore;

namespace Logger.Data
{
    /// <summary>
    /// The program's SQLite database, by default in the per-user data folder; a new file gets the
    /// schema that ships with the program (Schema.sql).
    /// </summary>
    public class LoggerDbContext : DbContext
    {
        private readonly string _dbFile;

        public LoggerDbContext() : this(new InitApp().DbFile)
        {
        }

        public LoggerDbContext(string dbFile)
        {
            _dbFile = dbFile;
            if (!File.Exists(_dbFile))
            {
                using (var reader = new StreamReader(typeof(LoggerDbContext).Assembly.GetManifestResourceStream("Logger.Data.Schema.sql")))
                {
                    Database.ExecuteSqlRaw(reader.ReadToEnd());
                }
            }
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite("Data Source=" + _dbFile);
        }

        /// <summary>
        /// The rules of Schema.sql that tracked entities follow: a logger's settings and a sensor's
        /// parameters are deleted with it. That a logger with sensors or polynoms stays is left to
        /// the database.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<AppParam>();
            modelBuilder.Entity<LoggerSettings>().HasOne<DataLogger>().WithMany().HasForeignKey(p => p.IdLogger).OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<ParamSelected>().HasOne(p => p.SensorSelected).WithMany(p => p.ParamSelected).HasForeignKey(p => p.IdSensorSelected);
            modelBuilder.Entity<ParamSelected>().HasOne(p => p.Polynom).WithMany().HasForeignKey(p => p.IdPolynom).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
