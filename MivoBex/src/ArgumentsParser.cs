using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using MivoBex;
using Talnelio.Common;
using Talnelio.Common.EcmExporter;
using Talnelio.Common.CSV;

namespace MivoBex
{
    public static class ArgumentsParser
    {
        public static Arguments GetArguments(string[] argv, ICustomOptionsParser customOptionsParser)
        {
            var arguments = new Arguments();
            for (var i = 0; i < argv.Length; i++)
            {
                var arg = argv[i];
                switch (arg)
                {
                    case "-r":
                    case "/r":
                    case "results":
                    case "/results": if (++i < argv.Length) arguments.ResultsFile = argv[i]; continue;
                    case "-s":
                    case "/s":
                    case "settings":
                    case "/settings": if (i + 1 < argv.Length && customOptionsParser != null) { arguments.RunAsCommandLine = true; ParseSettings(arguments, argv[++i], customOptionsParser); } continue;
                    case "-c":
                    case "/c":
                    case "-config":
                    case "/config": arguments.ConfigurationMode = true; continue;
                    case "v":
                    case "/v":
                    case "verbose":
                    case "/verbose": if (++i < argv.Length && int.TryParse(argv[i], out var level)) { arguments.VerboseLevel = level; } continue;
                    case "-p": if (++i < argv.Length) {arguments.pHWND=argv[i];} continue;
                    case "?":
                    case "/?":
                    case "h":
                    case "/h":
                        arguments.ShowUsage = true;
                        break;
                    case "-reexport": arguments.IsReExport = true; continue;
                    default:
                        {
                            var switchC = arg;
                            if ((switchC == "-export" || switchC == "/export"))
                            {
                                if (i + 1 < argv.Length && customOptionsParser != null)
                                {
                                    arguments.RunAsCommandLine = true;
                                    ParseSettings(arguments, argv[++i], customOptionsParser);
                                    arguments.ExportGlobalAcl = true;
                                    var defaultExportSettingsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FilenetExportSettings");
                                    arguments.DestinationFolder = Path.Combine(defaultExportSettingsDir, "FilenetExportTempResults");
                                    arguments.LogFolder = Path.Combine(arguments.DestinationFolder, "LOG");
                                    if (i + 1 < argv.Length)
                                    {
                                        arguments.ResultsFile = argv[++i];
                                    }
                                    else
                                    {
                                        arguments.ResultsFile = string.Empty;
                                    }
                                }
                                continue;
                            }
                        }
                        break;
                }
            }

            return arguments;
        }

        private static void ParseSettings(Arguments arguments, string path, ICustomOptionsParser customOptionsParser)
        {
            if (!File.Exists(path)) throw new FileNotFoundException(Resources.EXPLICITCONFIGFILENOTEXIST, path);

            var xmldoc = new XmlDocument();

            xmldoc.Load(path);
            var destinationRoot = xmldoc.DocumentElement;
            arguments.DestinationFolder = ParseDestinationFolder(destinationRoot);

            if (string.IsNullOrEmpty(arguments.DestinationFolder))
                throw new ApplicationException(Resources.INVALIDDESTINATIONFOLDERVALUE);
            arguments.Folders = ParseFoldersToExport(destinationRoot);

            if (arguments.Folders == null || arguments.Folders.Count == 0)
                if (arguments.RunAsCommandLine)
                    throw new ApplicationException(Resources.INVALIDEXPORTDIRECTORIESVALUE);
            arguments.Filters = ParseFilters(destinationRoot);
            arguments.OringFilter = ParseOringFilter(destinationRoot);
            arguments.LogFolder = ParseLogFolder(destinationRoot);
            arguments.ExecutionReportFile = ParseExecutionReportFile(destinationRoot);
            arguments.Notication = ParseNotification(destinationRoot);
            ParseCustomOptions(destinationRoot, arguments, customOptionsParser);

            using (var sw = new StringWriter())
            using (var writer = XmlWriter.Create(sw))
            {
                AdjustDates(xmldoc.DocumentElement, arguments);
                xmldoc.WriteTo(writer);
                writer.Flush();

                var destByteData = Encoding.UTF8.GetBytes(sw.GetStringBuilder().ToString());
                arguments.ExportSpecData = Convert.ToBase64String(destByteData);
            }
        }

        private static EmailNotification ParseNotification(XmlNode destinationRoot)
        {
            try
            {
                var xmlnode = destinationRoot.SelectSingleNode("Notification");
                while (xmlnode != null)
                {
                    var xmlnode3 = xmlnode.SelectSingleNode("Email");
                    var xmlnode4 = xmlnode.SelectSingleNode("SmtpSuccess");
                    var xmlnode5 = xmlnode.SelectSingleNode("Port");
                    string toEmail;
                    if (xmlnode3 == null)
                    {
                        return null;
                    }
                    toEmail = xmlnode3.InnerText;
                    string smtpServer;
                    if (xmlnode4 == null)
                    {
                        return null;
                    }
                    smtpServer = xmlnode4.InnerText;
                    var port = 25;
                    if (xmlnode5 != null && !string.IsNullOrEmpty(xmlnode5.InnerText))
                    {
                        port = int.Parse(xmlnode5.InnerText);
                    }
                    if (string.IsNullOrEmpty(toEmail) || string.IsNullOrEmpty(smtpServer))
                    {
                        return null;
                    }
                    return new EmailNotification
                    {
                        ToEmail = toEmail,
                        SmtpServer = smtpServer,
                        Port = port
                    };
                }
                return null;
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.OUTPUTDIRECTORYCONFIGURATIONMISSING, innerException);
            }
        }

        private static string ParseDestinationFolder(XmlNode destinationRoot)
        {
            var text = "";
            while (true)
            {
                var xmlnodeList = destinationRoot.SelectNodes("DestinationPath");
                if (xmlnodeList != null && xmlnodeList.Count > 0)
                {
                    var value = xmlnodeList[0].InnerText;
                    text = value;
                }
                break;
            }
            try
            {
                if (!Directory.Exists(text))
                {
                    Directory.CreateDirectory(text);
                }
                new DirectoryInfo(text);
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.OUTPUTDIRECTORYCONFIGURATIONMISSING, innerException);
            }
            return text;
        }

        private static FolderInfoCollection ParseFoldersToExport(XmlNode destinationRoot)
        {
            FolderInfoCollection result;
            try
            {
                var xmlnodeList = destinationRoot.SelectNodes("Folders");
                var folderInfoCollection = new FolderInfoCollection();
                while (xmlnodeList != null)
                {
                    var count = xmlnodeList.Count;
                    for (var i = 0; i < count; i++)
                    {
                        var xmlnode = xmlnodeList[i];
                        var path = xmlnode.InnerText;
                        var recursive = false;
                        var id = string.Empty;
                        if (xmlnode.Attributes != null)
                        {
                            if (xmlnode.Attributes["id"] != null)
                            {
                                id = xmlnode.Attributes["id"].Value;
                            }
                        }
                        if (xmlnode.Attributes != null)
                        {
                            if (xmlnode.Attributes["recursive"] != null)
                            {
                                bool.TryParse(xmlnode.Attributes["recursive"].Value, out recursive);
                            }
                        }
                        var item = new FolderInfo
                        {
                            Path = path,
                            Id = id,
                            Recursive = recursive
                        };
                        folderInfoCollection.Add(item);
                    }
                    break;
                }
                result = folderInfoCollection;
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.INVALIDEXPORTDIRECTORIESVALUE, innerException);
            }
            return result;
        }

        private static PropertyValuePair[] ParseFilters(XmlNode destinationRoot)
        {
            var flag = false;
            var array = new PropertyValuePair[0];
            var xmlnodeList = destinationRoot.SelectNodes("Filters");
            if (xmlnodeList != null && xmlnodeList.Count > 0)
            {
                array = new PropertyValuePair[xmlnodeList.Count];
                for (var num = 0; num < xmlnodeList.Count; num++)
                {
                    var xmlnode = xmlnodeList[num];
                    if (xmlnode.Attributes == null)
                    {
                        continue;
                    }
                    var conditionOperator = ParseConditionOperator(xmlnode.Attributes["Condition"].Value);
                    var value = xmlnode.Attributes["Id"].Value;
                    var value2 = xmlnode.Attributes["Title"].Value;
                    PropertyType propertyType;
                    try
                    {
                        propertyType = (PropertyType)Enum.Parse(typeof(PropertyType), xmlnode.Attributes["Type"].Value);
                    }
                    catch (Exception exception)
                    {
                        Log.WriteLine(LogLevel.Error, Resources.INVALIDFILTERTYPEEXCEPTION, xmlnode.Attributes["Type"].Value, exception);
                        continue;
                    }
                    var property = new Property(value, value2, propertyType);
                    var xmlnodeList2 = xmlnode.SelectNodes("Value");
                    var array2 = new object[xmlnodeList2.Count];
                    for (var i = 0; i < xmlnodeList2.Count; i++)
                    {
                        object convertedValue;
                        if (conditionOperator == ConditionOperator.In || conditionOperator == ConditionOperator.NotIn)
                        {
                            convertedValue = xmlnodeList2[i].InnerText;
                        }
                        else
                        {
                            convertedValue = ConvertValue(property.PropertyType, xmlnodeList2[i].InnerText);
                        }
                        if (convertedValue != null)
                        {
                            array2[i] = convertedValue;
                        }
                    }
                    PropertyValuePair propertyValuePair = null;
                    var values = (conditionOperator == ConditionOperator.In || conditionOperator == ConditionOperator.NotIn) && array2.Length == 1
                        ? CsvParser.Parse(array2[0].ToString()).Rows[0].ItemArray
                        : array2;

                    var filterValue = new FilterValue(conditionOperator, values);
                    propertyValuePair = new PropertyValuePair(property, filterValue);
                    array[num] = propertyValuePair;
                    flag = true;
                }
            }
            if (!flag)
            {
                return null;
            }
            return Array.FindAll(array, filter => filter != null);
        }

        private static bool ParseOringFilter(XmlNode destinationRoot)
        {
            try
            {
                var result = false;
                var xmlnode = destinationRoot.SelectSingleNode("OringFilters");
                if (xmlnode != null)
                {
                    result = bool.Parse(xmlnode.InnerText);
                }
                return result;
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.INVALIDORINGFILTERSEXCEPTION, innerException);
            }
        }

        private static string ParseLogFolder(XmlNode destinationRoot)
        {
            try
            {
                var text = string.Empty;
                while (true)
                {
                    var xmlnode = destinationRoot.SelectSingleNode("LogFolder");
                    while (xmlnode != null)
                    {
                        var innerText = xmlnode.InnerText;
                        return innerText;
                    }
                    break;
                }
                return text;
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.INVALIDLOGFOLDERSEXCEPTION, innerException);
            }
        }

        private static string ParseExecutionReportFile(XmlNode destinationRoot)
        {
            try
            {
                var text = string.Empty;
                while (true)
                {
                    var xmlnode = destinationRoot.SelectSingleNode("ExecutionReportFile");
                    while (xmlnode != null)
                    {
                        var innerText = xmlnode.InnerText;
                        return innerText;
                    }
                    break;
                }
                return text;
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.INVALIDEXECUTIONREPORTFILESEXCEPTION, innerException);
            }
        }

        private static void ParseCustomOptions(XmlNode destinationRoot, Arguments arguments, ICustomOptionsParser customOptionsParser)
        {
            try
            {
                var xmlElement = destinationRoot as XmlElement;
                if (xmlElement == null)
                {
                    throw new ApplicationException(Resources.INVALIDCUSTOMOPTIONSEXCEPTION);
                }

                var username = xmlElement.GetAttribute("Username");
                if (!string.IsNullOrEmpty(username))
                {
                    arguments.Username = username;
                }
                else
                {
                    var node = xmlElement.SelectSingleNode("Username");
                    if (node != null)
                    {
                        arguments.Username = node.InnerText;
                    }
                }

                var password = xmlElement.GetAttribute("Password");
                if (!string.IsNullOrEmpty(password))
                {
                    arguments.Password = password;
                }
                else
                {
                    var node2 = xmlElement.SelectSingleNode("Password");
                    if (node2 != null)
                    {
                        arguments.Password = node2.InnerText;
                    }
                }

                var server = xmlElement.GetAttribute("Server");
                if (!string.IsNullOrEmpty(server))
                {
                    arguments.Server = server;
                }
                else
                {
                    var node3 = xmlElement.SelectSingleNode("Server");
                    if (node3 != null)
                    {
                        arguments.Server = node3.InnerText;
                    }
                }

                var autoDownload = xmlElement.GetAttribute("AutoDownload");
                if (!string.IsNullOrEmpty(autoDownload))
                {
                    bool.TryParse(autoDownload, out arguments.AutoDownloadItems);
                }
                else
                {
                    var node4 = xmlElement.SelectSingleNode("AutoDownload");
                    if (node4 != null)
                    {
                        bool.TryParse(node4.InnerText, out arguments.AutoDownloadItems);
                    }
                    else
                    {
                        arguments.AutoDownloadItems = true;
                    }
                }

                var includeSubfolders = xmlElement.GetAttribute("includeSubfoldersResults");
                if (!string.IsNullOrEmpty(includeSubfolders))
                {
                    bool.TryParse(includeSubfolders, out arguments.Subfolders);
                }
                else
                {
                    var node5 = xmlElement.SelectSingleNode("includeSubfoldersResults");
                    if (node5 != null)
                    {
                        bool.TryParse(node5.InnerText, out arguments.Subfolders);
                    }
                    else
                    {
                        arguments.Subfolders = true;
                    }
                }

                if (customOptionsParser != null)
                {
                    var xmlnode = xmlElement.SelectSingleNode("CustomOptions");
                    if (xmlnode != null)
                    {
                        arguments.CustomOptions = ((ICustomOptions)customOptionsParser.GetCustomOptions(xmlnode)).GetPasswordDecryptedCustomOptions();
                    }
                }
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.INVALIDCUSTOMOPTIONSEXCEPTION, innerException);
            }
        }

        private static void AdjustDates(XmlNode xmlNode, Arguments arguments)
        {
            try
            {
                var xmlnodeList = xmlNode.SelectNodes("Filters");
                var xmlnode = xmlNode.SelectSingleNode("ServerTimeZoneOffset");
                if (xmlnodeList == null)
                {
                    return;
                }
                var flag = false;
                for (var i = 0; i < xmlnodeList.Count && !flag; i++)
                {
                    var xmlnode2 = xmlnodeList[i];
                    if (xmlnode2.Attributes != null)
                    {
                        var value = xmlnode2.Attributes["Id"].Value;
                        var value2 = xmlnode2.Attributes["Title"].Value;
                        if (value == "sys_PropModified" && value2 == "DateTime")
                        {
                            flag = true;
                            var valueNodes = xmlnode2.SelectNodes("Value");
                            var serverDateTime = Utils.CovertDateTimeToServerTimeZone(xmlnode, System.DateTime.Now);
                            valueNodes[0].InnerXml = serverDateTime.ToString("yyyy-MM-dd");
                        }
                    }
                }
                if (flag)
                {
                    return;
                }
                var xmlnode3 = xmlNode.SelectSingleNode("Notifications");
                var list2 = new List<PropertyValuePair>();
                if (arguments.Filters != null)
                {
                    list2.AddRange(arguments.Filters);
                }
                var value3 = new Property("sys_PropModified", "DateTime", PropertyType.Date);
                const ConditionOperator conditionOperator = ConditionOperator.EqualsOrHigher;
                var values = new object[1];
                var serverDateTime2 = Utils.CovertDateTimeToServerTimeZone(xmlnode, System.DateTime.Now);
                values[0] = serverDateTime2.ToString("yyyy-MM-dd");
                list2.Add(new PropertyValuePair(value3, new FilterValue(conditionOperator, values)));
                xmlnode3.InnerXml = WriteFilterValues(list2);
            }
            catch (Exception ex)
            {
                Log.WriteLine(LogLevel.Error, Resources.COULDNOTADJUSTDATES, ex);
            }
        }

        private static string WriteFilterValues(IEnumerable<PropertyValuePair> filters)
        {
            var xmlDocument = new XmlDocument();
            var xmlElement = xmlDocument.CreateElement("Notifications");
            xmlDocument.AppendChild(xmlElement);
            if (filters != null)
            {
                foreach (var propertyValuePair in filters)
                {
                    var filterValue = (FilterValue)propertyValuePair.Value;
                    var xmlElement2 = xmlDocument.CreateElement("Filter");
                    xmlElement2.SetAttribute("Id", propertyValuePair.Property.Id);
                    xmlElement2.SetAttribute("Title", propertyValuePair.Property.Title);
                    xmlElement2.SetAttribute("Type", propertyValuePair.Property.PropertyType.ToString());
                    xmlElement2.SetAttribute("Condition", ParseConditionOperator(filterValue.Condition));
                    var xmlElement3 = xmlDocument.CreateElement("Values");
                    for (var i = 0; i < filterValue.Values.Length; i++)
                    {
                        var xmlElement4 = xmlDocument.CreateElement("Value");
                        xmlElement4.InnerText = filterValue.Values[i].ToString();
                        xmlElement3.AppendChild(xmlElement4);
                    }
                    xmlElement2.AppendChild(xmlElement3);
                    xmlElement.AppendChild(xmlElement2);
                }
            }
            return xmlElement.InnerXml;
        }

        private static string ParseConditionOperator(ConditionOperator condition)
        {
            switch (condition)
            {
                case ConditionOperator.Like:
                    return "Like";
                case ConditionOperator.Equals:
                    return "Equal";
                case ConditionOperator.StartsWith:
                    return "StartsWith";
                case ConditionOperator.Contains:
                    return "Contains";
                case ConditionOperator.EqualsOrHigher:
                    return "EqualsOrHigher";
                case ConditionOperator.EqualsOrLower:
                    return "EqualsOrLower";
                case ConditionOperator.Lower:
                    return "Lower";
                case ConditionOperator.Higher:
                    return "Higher";
                case ConditionOperator.In:
                    return "In";
                case ConditionOperator.NotIn:
                    return "NotIn";
                default:
                    return "NotEqual";
            }
        }

        private static ConditionOperator ParseConditionOperator(string condition)
        {
            switch (condition)
            {
                case "Like":
                    return ConditionOperator.Like;
                case "Equal":
                    return ConditionOperator.Equals;
                case "StartsWith":
                    return ConditionOperator.StartsWith;
                case "Contains":
                    return ConditionOperator.Contains;
                case "EqualsOrHigher":
                    return ConditionOperator.EqualsOrHigher;
                case "EqualsOrLower":
                    return ConditionOperator.EqualsOrLower;
                case "Lower":
                    return ConditionOperator.Lower;
                case "Higher":
                    return ConditionOperator.Higher;
                case "In":
                    return ConditionOperator.In;
                case "NotIn":
                    return ConditionOperator.NotIn;
                default:
                    return ConditionOperator.NotEqual;
            }
        }

        private static object ConvertValue(PropertyType type, string strValue)
        {
            object obj = null;
            switch (type)
            {
                case PropertyType.Long:
                case PropertyType.Number:
                case PropertyType.Boolean:
                case PropertyType.String:
                case PropertyType.Float:
                    obj = strValue;
                    break;
                case PropertyType.Date:
                    obj = Convert.ToDateTime(strValue, new CultureInfo("en-US"));
                    break;
                default:
                    obj = strValue;
                    break;
            }
            return obj;
        }
    }
}
