using Framework.Utils.Interface;

namespace Logger.Data.Entities
{
    public class ParamSelected : IEntity
    {
        public int Id { get; set; }

        public int IdSensorSelected { get; set; }

        /// <summary>
        /// 0 while no polynom is set, as for the rain sensor's parameter when it is created.
        /// </summary>
        public int IdPolynom { get; set; }

        public string Description { get; set; }

        public int Active { get; set; }

        public int Send { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Bit mask of the statistics stored: 1 average, 2 minimum, 4 maximum, 8 deviation.
        /// </summary>
        public int StatFunc { get; set; }

        /// <summary>
        /// How many statistics StatFunc holds, that is how many values a stored record has for
        /// this parameter.
        /// </summary>
        public int StatFuncInfo => (StatFunc & 1) + ((StatFunc >> 1) & 1) + ((StatFunc >> 2) & 1) + ((StatFunc >> 3) & 1);

        public int PolynomNumber => IdPolynom;

        public string Popis => Description;

        public Polynom Polynom { get; set; }

        public SensorSelected SensorSelected { get; set; }
    }
}
