using System.Collections.Generic;
using System.Linq;
using Logger.Data.Entities;
using Logger.Usb.Dto;

namespace Logger.Utils
{
    /// <summary>
    /// Turns the project's entities into the DTOs sent to the logger.
    /// </summary>
    public class ProjectEntToDto
    {
        /// <summary>
        /// The logger's polynoms in the order they are sent; a polynom is referred to by its index
        /// here.
        /// </summary>
        public List<Polynom> Polynomy { get; set; } = new List<Polynom>();

        public PolynomDto GetPolynomDto(Polynom polynom)
        {
            return new PolynomDto { A0 = polynom.A0, A1 = polynom.A1, A2 = polynom.A2, A3 = polynom.A3 };
        }

        /// <summary>
        /// Index of the polynom in Polynomy, -1 when it is not there.
        /// </summary>
        public int GetPolynomOrderIndexById(int id)
        {
            return Polynomy.FindIndex(p => p.Id == id);
        }

        public SensorDto GetSensorDto(SensorSelected sensor)
        {
            return new SensorDto
            {
                Ident = sensor.Ident,
                Address = sensor.Address,
                Params = sensor.ParamSelected.OrderBy(p => p.Id).Select(p => new ParamDto
                {
                    Polynom = GetPolynomOrderIndexById(p.IdPolynom),
                    StatFunc = p.StatFunc,
                    Active = p.Active,
                    Send = p.Send
                }).ToList()
            };
        }
    }
}
