using Framework.Utils.Interface;

namespace Logger.Data.Entities
{
    /// <summary>
    /// The intervals last accepted by the logger: measuring interval in minutes, then the save and
    /// send multipliers.
    /// </summary>
    public class LoggerSettings : IEntity
    {
        public int Id { get; set; }

        public int IdLogger { get; set; }

        public int MeasInterval { get; set; }

        public int SaveInterval { get; set; }

        public int SendInterval { get; set; }
    }
}
