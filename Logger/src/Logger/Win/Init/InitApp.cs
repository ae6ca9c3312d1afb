/*
 * Works out the application's data directory under the user's application data folder, creating it
 * when absent, and the path of the Logger.db database inside it. The configuration path falls back
 * to that data directory when unset or missing, and the constructor throws if it still does not
 * exist.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using log4net.Appender;
using Logger.Data;
using Logger.Data.Entities;
using Logger.Usb;

namespace Logger.Win.Init
{
    class InitApp
    {
        public DbData DbData => _dbData;

        public string AppDataPath => _appDataPath;

        public string DbFile => _dbFile;

        public string ConfigPath => _configPath;


        /// <summary>
        /// Static, so this value is shared by every InitApp instance.
        /// </summary>
        private static DbData _dbData;

        private string _appDataPath;
        private string _dbFile;
        private string _configPath;

        public InitApp()
        {
            _appDataPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Logger");
            try
            {
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                throw new Exception("Configuration data failed.!");
            }

            if (!Directory.Exists(_appDataPath))
            {
                Directory.CreateDirectory(_appDataPath);
            }
            _dbFile = Path.Combine(_appDataPath, "Logger.db");

            // An empty or nonexistent configuration directory falls back to the data directory.
            if (string.IsNullOrEmpty(_configPath) || !Directory.Exists(_configPath))
            {
                _configPath = _appDataPath;
            }

            if (!Directory.Exists(_configPath))
            {
                throw new Exception("Configuration and data directory doesn't exist!");
            }
        }

        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(InitApp));
    }
}
