using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Framework.Win.Params;
using log4net;
using log4net.Config;
using log4net.Repository;
using Logger.Data;
using Logger.Win.Params;

namespace Logger.Win.Bootstrap
{
    /// <summary>
    /// Sets up file-based log4net logging from log4net.config next to the executable.
    /// </summary>
    public class Bootstrap
    {
        #region Member fields
        static readonly ILog log = LogManager.GetLogger(typeof(Bootstrap));
        #endregion Member fields

        #region Public and private methods

        /// <summary>
        /// Metoda inicializuje logování
        /// </summary>
        private static void SetupAppLog(string configFile)
        {
            // Pokud konfigurační soubor neexistuje, pak nepokračuji v dalším inicializování
            if (!File.Exists(configFile))
            {
                // Without the file, logging stays unconfigured, with no exception and no message.
                return;
            }

            // ConfigureAndWatch also reloads the setup when the file changes while the program
            // runs.
            XmlConfigurator.ConfigureAndWatch(new FileInfo(configFile));

            ILoggerRepository repository = LogManager.GetRepository();

            if (!repository.Configured)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Error loading log4net configuration file: " + configFile);

                foreach (Object obj in repository.ConfigurationMessages)
                {
                    sb.AppendLine(obj.ToString());
                }
                MessageBox.Show(sb.ToString(), Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // logování je inicializováno, zalogujeme všechny úrovně informací
                LoggerTest();
            }
        }

        /// <summary>
        /// Writes one line per enabled level, so the log shows which levels the configuration lets
        /// through.
        /// </summary>
        private static void LoggerTest()
        {
            // Ukázka "logování"
            log.Info("----------- Logging initialized and ready -----------"); // informativni zprava

            if (log.IsDebugEnabled) log.Debug("TEST DEBUG");
            if (log.IsInfoEnabled) log.Info("TEST INFO");
            if (log.IsWarnEnabled) log.Warn("TEST WARN"); // upozorneni!
            if (log.IsErrorEnabled) log.Error("TEST ERROR"); // chyba aplikace
            if (log.IsFatalEnabled) log.Fatal("TEST FATAL"); // kriticka chyba => mozna pad aplikace
        }

        /// <summary>
        /// Inicializace konfigurace
        /// </summary>
        private static void SetupConfig()
        {
            // A database that cannot be read leaves the default language; the main window
            // reports the error.
            try
            {
                SetupLanguage(new UnitOfWork(new LoggerDbContext()));
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Makes the stored language the UI culture, so that the windows made after it use it.
        /// </summary>
        public static void SetupLanguage(UnitOfWork unitOfWork)
        {
            AppParamController controller = new AppParamController(unitOfWork);
            controller.LoadData();
            string language = new AppParams(controller).Language;
            if (!string.IsNullOrEmpty(language))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            }
        }

        #endregion Public and private methods

        /// <summary>
        /// Metoda vrací absolutní cestu k aplikaci ve které je .exe soubor
        /// </summary>
        /// <returns></returns>
        private static string GetExeAbsPath()
        {
            Uri uri = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
            string dir = Path.GetDirectoryName(Uri.UnescapeDataString(uri.LocalPath));

            return dir;
        }

        /// <summary>
        /// Logging is set up first so that the steps after it can already write to the log.
        /// </summary>
        public static void Init()
        {
            // Conf. souboru pro logování chyb
            SetupAppLog(Path.Combine(GetExeAbsPath(), "log4net.config"));

            SetupConfig();
        }
    }
}
