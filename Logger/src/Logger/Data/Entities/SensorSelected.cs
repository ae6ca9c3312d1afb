/*
 * A sensor on a logger's bus, with its address, identity and state. ParamSelected starts as an
 * empty set, so code that walks the parameters of a sensor built in memory needs no null check.
 * Popis only mirrors Description.
 */
using System.Collections.Generic;
using Framework.Utils.Interface;

namespace Logger.Data.Entities
{
    public class SensorSelected : IEntity
    {
        public int Id { get; set; }

        public int IdLogger { get; set; }

        public int Ident { get; set; }

        public string Address { get; set; }

        public bool Active { get; set; }

        public string Description { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// 1 marks the logger's rain sensor.
        /// </summary>
        public int RainSensor { get; set; }

        public ICollection<ParamSelected> ParamSelected { get; set; } = new HashSet<ParamSelected>();

        public string Popis => Description;
    }
}
