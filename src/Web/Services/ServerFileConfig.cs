using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Specialized;
using Microsoft.Win32;
using log4net;
using AlraLios.Shared;

namespace AlraLios.Web.Services
{
    /// <summary>
    /// FileConfig reads the configuration settings for the FileSystemReporting web service.
    /// </summary>

	[XmlRoot]
    public class ServerFileConfig
    {
        protected static readonly String CONFIG_ROOT_DIR = "rootDirectory";
        protected static readonly String SAMPLES_SUBDIR = "Samples";
        protected static readonly String REPORTS_SUBDIR = "Reports";
        protected String m_sRootDirectory = String.Empty;

        private static readonly ILog log = LogManager.GetLogger(typeof(ServerFileConfig));

        public ServerFileConfig()
        {
        }

        /// <summary>
        /// The root directory from which reports should be read.
        /// </summary>

		[XmlElement]
        public String RootDirectory
        {
            get { return m_sRootDirectory; }
            set { m_sRootDirectory = value; }
        }

        public static ServerFileConfig ReadServerFileConfig()
        {
            // Reads the name-value section found at ReportingVersion.CONFIG_NODEPATH. When the
            // section is absent, the default samples directory is used instead.
            NameValueCollection section = (NameValueCollection)ConfigurationSettings.GetConfig(ReportingVersion.CONFIG_NODEPATH);
            ServerFileConfig config = new ServerFileConfig();

            //If the config settings are null, just use the default reports dir.
            if (section == null)
            {
                config.RootDirectory = GetDefaultReportsDir();
            }
            else
            {
                // If the section exists but has no rootDirectory key, the default reports dir
                // is used instead.
                config.RootDirectory = section[CONFIG_ROOT_DIR] ?? GetDefaultReportsDir();
            }

            return config;
        }

        protected static String GetDefaultReportsDir()
        {
            //Locate report directory
            String fenraBexDir = GetFenraBexDir();

            //The fallback directory is FenraBex for .NET\Samples\<LANG>\Reports
            //But we don't know which language directore is installed at, so search
            //for the first one available
            String samplesDir = Path.Combine(fenraBexDir, SAMPLES_SUBDIR);
            // Tries each language folder under Samples in the order Directory.GetDirectories
            // returns them, and uses the first one that has a Reports subfolder.
            String sDefaultDir = null;
            try
            {
                String[] langDirs = Directory.GetDirectories(samplesDir);
                foreach (String langDir in langDirs) 
                {
                    // langDir is already a full path, so Path.Combine returns it unchanged.
                    sDefaultDir = Path.Combine(samplesDir, langDir);
                    sDefaultDir = Path.Combine(sDefaultDir, REPORTS_SUBDIR);
                    if (Directory.Exists(sDefaultDir))
                    {
                        return sDefaultDir;
                    }
                }
            }
            catch (Exception e)
            {
                // If Samples is missing or unreadable, this logs the error and drops through to
                // the fixed "En" path below.
                log.Error("Unable to get default reports dir", e);
            }

            //Last-chance fallback - assume English
            sDefaultDir = Path.Combine(samplesDir, "En");
            sDefaultDir = Path.Combine(sDefaultDir, REPORTS_SUBDIR);

            return sDefaultDir;
        }

        protected static String GetFenraBexDir()
        {
            //open the subkey
            RegistryKey keyVSCommon = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\8.0\setup\VS");
            String sFenraBexDir = String.Empty;
    
            // When the registry key is absent, this returns an empty string. GetDefaultReportsDir
            // then resolves Samples relative to the current directory.
            if (keyVSCommon != null)
            {
                try
                {
                    // A missing ProductDir value gives null, which makes Path.Combine throw. That
                    // exception is logged and rethrown.
                    sFenraBexDir = (String)keyVSCommon.GetValue("ProductDir"); 
                    sFenraBexDir = Path.Combine(sFenraBexDir, ReportingVersion.FENRABEX_SUBDIR);
                }
                catch (Exception e)
                {
                    log.Error("Unable to get FenraBex dir", e);
                    throw;
                }
            }

            return sFenraBexDir;
        }
    }
}
