/*
 * Pairs each culture name with the name shown in the language list. The settings dialog lists the
 * values and maps a chosen value back to its key.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Logger.Win.Properties;

namespace Logger.Win.Const
{
    /// <summary>
    /// Jazyky
    /// </summary>
    class Languages
    {
        #region Member fields
        /// <summary>
        /// The keys become CultureInfo names at startup, for example "cs-CZ".
        /// </summary>
        static readonly Dictionary<string, string> _languageDict = new Dictionary<string, string>()
        {
            { "en", "english" },
            { "cs-CZ", "czech" }
        };
        #endregion Member fields

        #region Services and properties
        static public Dictionary<string, string> LanguageDict
        {
            get { return _languageDict; }
        }
        #endregion Services and properties
    }
}
