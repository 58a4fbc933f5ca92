/*
 * STAND-IN for the helpers of the maker's shared library, which is not part of this project:
 * program paths and settings, the exporter's constants and texts, its exception, and the reading
 * of client endpoint addresses from the program's .config file.
 */
namespace Talnelio.Common
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    public static class Utils
    {
        /// <summary>
        /// The running program's folder.
        /// </summary>
        public static string GetExeFilePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        public static LogLevel GetLogLevel()
        {
            return LogLevel.Info;
        }

        /// <summary>
        /// Turns the time into the server's time zone, given by the node as hours from UTC; with no
        /// node the time stays as it is.
        /// </summary>
        public static DateTime CovertDateTimeToServerTimeZone(XmlNode serverTimeZoneOffset, DateTime time)
        {
            if (serverTimeZoneOffset == null)
            {
                return time;
            }

            var hours = double.Parse(serverTimeZoneOffset.InnerText, CultureInfo.InvariantCulture);
            return DateTime.SpecifyKind(time.ToUniversalTime().AddHours(hours), DateTimeKind.Unspecified);
        }
    }

    public static class Options
    {
        /// <summary>
        /// File name of the exporter configuration that the program loads next to its exe.
        /// </summary>
        public const string EcmTestConfigurationFile = "EcmExporterConfiguration.xml";

        public static bool IsReExport;
    }

    public static class StringManager
    {
        public const string ExporterConfigurationFileNotFoundTitle = "Exporter Configuration Not Found";

        public const string ExporterConfigurationFileNotFoundDescription =
            "The exporter configuration file " + Options.EcmTestConfigurationFile + " was not found next to the program.";
    }

    public static class Constants
    {
        public const string DataSourcePrefix = "[";

        public const string DataSourceSuffix = "]";

        public const string ResultFileName = "EcmXmlStore.xml";
    }

    public class TalnelioException : Exception
    {
        public TalnelioException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Logs the error and returns the exception for the caller to throw.
        /// </summary>
        public static TalnelioException CreateAndLog(string source, Exception innerException, string message)
        {
            Log.WriteLine(source, message, innerException);
            return new TalnelioException(message, innerException);
        }
    }

    public static class WCFHelper
    {
        public static string GetConfigurationPath()
        {
            return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        }

        /// <summary>
        /// The address of the named client endpoint in the configuration file, or null.
        /// </summary>
        public static string GetAddressConfiguration(string endpointName, string configurationPath)
        {
            if (!File.Exists(configurationPath))
            {
                return null;
            }

            var document = new XmlDocument();
            document.Load(configurationPath);
            foreach (XmlElement endpoint in document.SelectNodes("/configuration/system.serviceModel/client/endpoint"))
            {
                if (endpoint.GetAttribute("name") == endpointName)
                {
                    return endpoint.GetAttribute("address");
                }
            }

            return null;
        }
    }
}
