namespace EvnoRex.Cds.Util {
    using System;

    using System.Configuration;

    using System.Xml;

    /// <summary>
    /// allows for the referencing and configuration of resources local to the context using the library
    /// </summary>
    public class LocalResourceManager {
        /// <summary>
        /// Helper method to replace common directory identifiers
        /// </summary>
        /// <param name="dir">Path in which to perform the replacement</param>
        /// <returns>Updated path</returns>
        public static String replaceDirIdentifier(String dir) {
            // Null dir throws. If USERPROFILE is unset the variable reads as null, and Replace
            // then simply removes the [HOME] token.
            dir = dir.Replace("[HOME]", Environment.GetEnvironmentVariable("USERPROFILE"));
            dir = dir.Replace("[APPLICATION_DATA]", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            dir = dir.Replace("[LOCAL_APPLICATION_DATA]", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            dir = dir.Replace("[DESKTOP]", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

            return dir;
        }

        /// <summary>
        /// Allows for the wholesale configuration of log4net
        /// </summary>
        /// <param name="dir">Where the log file should be located</param>
        public static void configureLog4net(String dir) {
            String configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external references in the config file are not fetched while
            // loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(configFile);

            // Only the first log4net element in the file is used.
            XmlNode xn = xmlDoc.SelectSingleNode("//log4net");

            if (xn == null) {
                throw new ConfigurationErrorsException("Missing log4net settings in the configuration file." +
                                                       "Please set.");
            }

            XmlNodeList xnl = xmlDoc.SelectNodes("//log4net//param");

            if (xnl != null) {
                foreach (XmlNode node in xnl) {
                    String attrval = ((XmlElement) node).GetAttribute("name");

                    // Only params named exactly "File" are rewritten; the change is made to the
                    // in-memory copy, and the config file on disk is left unchanged.
                    if (attrval.Equals("File")) {
                        String filename = ((XmlElement) node).GetAttribute("value");

                        ((XmlElement) node).SetAttribute("value", dir + "\\" + filename);
                    }
                }
            }

            // Configures from the edited node, so the log file lands under dir; calling this twice
            // prefixes dir again only in a new copy, never in the file.
            log4net.Config.XmlConfigurator.Configure((XmlElement) xn);
        }
    }
} // namespace EvnoRex.Cds.Util
