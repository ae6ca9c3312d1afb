/*
 * Repository of conversion polynomials. GetCount counts one logger's polynomials with a database
 * query instead of loading the rows.
 */
using System.Linq;
using Framework.Data;
using Logger.Data.Entities;
using Microsoft.EntityFrameworkCore;

namespace Logger.Data
{
    public class PolynomRepository : Repository<Polynom>
    {
        public PolynomRepository(DbContext context) : base(context)
        {
        }

        public int GetCount(int idLogger)
        {
            return _context.Set<Polynom>().Count(p => p.IdLogger == idLogger);
        }
    }
}
