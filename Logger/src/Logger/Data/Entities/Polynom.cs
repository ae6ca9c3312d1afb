using Framework.Utils.Interface;

namespace Logger.Data.Entities
{
    /// <summary>
    /// Conversion polynomial A0 + A1 x + A2 x^2 + A3 x^3 of one logger.
    /// </summary>
    public class Polynom : IEntity
    {
        public int Id { get; set; }

        public int IdLogger { get; set; }

        public float A0 { get; set; }

        public float A1 { get; set; }

        public float A2 { get; set; }

        public float A3 { get; set; }

        public bool Active { get; set; }

        public string Description { get; set; }

        public int Order { get; set; }

        public string Func => string.Format("y = {0} + {1}x + {2}x^2 + {3}x^3", A0, A1, A2, A3);
    }
}
