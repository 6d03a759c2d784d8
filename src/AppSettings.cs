/*
 * Keeps three user settings in static fields, loads them from an XML file under the roaming
 * application-data folder when Initialize runs, and rewrites the whole file whenever one of them
 * is set. Until Initialize has run, or when the file is absent, each getter returns an empty
 * string. Because every setter saves all three fields, setting one before Initialize replaces the
 * file's other two values with empties. The two compare file names are fixed temp-folder paths and
 * are not stored.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace dbAnalyst
{
    // Settings kept in one file in the user's application-data folder
    static class AppSettings
    {
        #region Private Fields

        private static string _connectionLibrary_SQLServer = string.Empty;
        private static string _connectionLibrary_Snowflake = string.Empty;
        private static string _application_CompareUtility = string.Empty;

        #endregion Private Fields

        #region Public Methods

        // Load the settings file, where there is one
        public static void Initialize()
        {
            if (!File.Exists(SettingsFileName))
            {
                return;
            }

            // A malformed file makes Load throw, and nothing here catches it; the root element's
            // name is not checked, only its children are read.
            XElement settings = XElement.Load(SettingsFileName);
            // A missing element casts to a null string, and ?? turns that into an empty string, so
            // an older file with fewer elements still loads.
            _connectionLibrary_SQLServer = (string)settings.Element("ConnectionLibrary_SQLServer") ?? string.Empty;
            _connectionLibrary_Snowflake = (string)settings.Element("ConnectionLibrary_Snowflake") ?? string.Empty;
            _application_CompareUtility = (string)settings.Element("Application_CompareUtility") ?? string.Empty;
        }

        #endregion Public Methods

        #region Public Properties

        public static string SettingsFileName
        {
            get
            {
                // The path combines the ApplicationData folder with a dbAnalyst subfolder, for
                // example ...\Roaming\dbAnalyst\dbAnalyst.settings.xml on Windows.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "dbAnalyst", "dbAnalyst.settings.xml");
            }
        }

        public static string ConnectionLibrary_SQLServer
        {
            get
            {
                return _connectionLibrary_SQLServer;
            }
            set
            {
                _connectionLibrary_SQLServer = value;
                // Save writes the current values of all three fields, not only this one.
                Save();
            }
        }

        public static string ConnectionLibrary_Snowflake
        {
            get
            {
                return _connectionLibrary_Snowflake;
            }
            set
            {
                _connectionLibrary_Snowflake = value;
                Save();
            }
        }

        public static string Application_CompareUtility
        {
            get
            {
                return _application_CompareUtility;
            }
            set
            {
                _application_CompareUtility = value;
                Save();
            }
        }

        public static string Application_CompareLeftFileName
        {
            get
            {
                // This path is the same on every call, so all comparisons share one left file.
                return Path.Combine(Path.GetTempPath(), "dbAnalyst_left.sql");
            }
        }

        public static string Application_CompareRightFileName
        {
            get
            {
                return Path.Combine(Path.GetTempPath(), "dbAnalyst_right.sql");
            }
        }

        #endregion Public Properties

        #region Private Methods

        private static void Save()
        {
            // The folder may not exist before the first save; CreateDirectory does nothing when it
            // already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFileName));
            new XElement("settings",
                new XElement("ConnectionLibrary_SQLServer", _connectionLibrary_SQLServer),
                new XElement("ConnectionLibrary_Snowflake", _connectionLibrary_Snowflake),
                new XElement("Application_CompareUtility", _application_CompareUtility)).Save(SettingsFileName);
        }

        #endregion Private Methods
    }
}
