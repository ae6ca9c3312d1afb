using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Logger.Win.Properties;

namespace Logger.Win.Const
{
    /// <summary>
    /// Intervaly měření
    /// </summary>
    static class TimeIntervals
    {
        #region Member fields
        // Slovník intervalů
        static readonly Dictionary<string, int> _intervalDict = new Dictionary<string, int>()
        {
            { "10 min.", 10 },
            { "15 min.", 15 },
            { "20 min.", 20 },
            { "30 min.", 30 },
            { "1 " + Resources.Hours.PadLeft(4) + ".", 60 },
            { "2 " + Resources.Hours.PadLeft(4) + ".", 120 },
            { "3 " + Resources.Hours.PadLeft(4) + ".", 180 },
            { "4 " + Resources.Hours.PadLeft(4) + ".", 240 },
            { "6 " + Resources.Hours.PadLeft(4) + ".", 360 },
            { "8 " + Resources.Hours.PadLeft(4) + ".", 480 },
            { "12" + Resources.Hours.PadLeft(4) + ".", 720 },
            { "24" + Resources.Hours.PadLeft(4) + ".", 1440 },
        };
        #endregion Member fields

        #region Services and properties
        /// <summary>
        /// The keys are built once, when the class is first used, so a later language change does
        /// not alter them. Single-digit hours get an extra space so that "1 " and "12" have the
        /// same width before the padded word.
        /// </summary>
        static public Dictionary<string, int> IntervalDict
        {
            get { return _intervalDict; }
        }
        #endregion Services and properties

        #region Public methods
        /// <summary>
        /// Metoda vrátí hodnotu pro zadaný text intervalu
        /// </summary>
        /// <param name="textInterval">Text intervalu, pro který se hledá hodnota</param>
        /// <returns>Hodnota pro zadaný text intervalu</returns>
        static public int GetMinutesByTextInterval(string textInterval)
        {
            // The text must match a key exactly, padding included, or KeyNotFoundException is
            // thrown.
            return _intervalDict[textInterval];
        }

        /// <summary>
        /// Metoda vrátí index číselného intervalu (index v TextBoxu)
        /// </summary>
        /// <param name="numInterval">Číselná hodnota intervalu</param>
        /// <returns>Index (pozice) v SELECT boxu</returns>
        static public int GetIndexByInterval(int numInterval)
        {
            // Returns -1 when no entry has the given minutes; for example, 60 gives index 4.
            int currIdx = -1;
            int index = -1;

            foreach (KeyValuePair<string, int> item in _intervalDict)
            {
                // The position counts entries in enumeration order, which must match the order of
                // the combo items.
                currIdx++;
                if (item.Value == numInterval)
                {
                    index = currIdx;
                    break;
                }
            }

            return index;
        }
        #endregion Public methods
    }
}
