/*
 * Keeps all AppParam rows in memory after LoadData and reads or sets values by section and name
 * number. Save commits every pending change of the shared unit of work, not only these values.
 * LoadData must run first; otherwise GetValue finds nothing and SetValue adds rows for pairs the
 * database may already hold.
 */
using System.Collections.Generic;
using System.Linq;
using Logger.Data;
using Logger.Data.Entities;

namespace Framework.Win.Params
{
    /// <summary>
    /// Holds the application parameters of the database, by section and name numbers.
    /// </summary>
    public class AppParamController
    {
        private readonly UnitOfWork _unitOfWork;
        private List<AppParam> _params = new List<AppParam>();

        public AppParamController(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public void LoadData()
        {
            _params = _unitOfWork.AppParam.GetAll();
        }

        public string GetValue(int section, int name)
        {
            return Find(section, name)?.Value;
        }

        public void SetValue(int section, int name, string value)
        {
            AppParam param = Find(section, name);
            if (param == null)
            {
                param = new AppParam { Section = section, Name = name };
                // The row is cached as well, so a second SetValue for the same pair updates this
                // row instead of adding another.
                _params.Add(param);
                _unitOfWork.AppParam.Add(param);
            }
            param.Value = value;
        }

        private AppParam Find(int section, int name)
        {
            return _params.FirstOrDefault(p => p.Section == section && p.Name == name);
        }

        public void Save()
        {
            _unitOfWork.Commit();
        }
    }
}
