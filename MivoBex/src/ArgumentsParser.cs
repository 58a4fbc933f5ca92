/*
 * Turns a command-line argument array into an Arguments object and, for the settings and export
 * switches, loads an XML settings file into it. GetArguments walks the array once; the settings
 * switches hand a file path to ParseSettings, which reads the destination, folders, filters, log
 * and report paths, notification and connection options from children of the root element in a
 * fixed order. ParseSettings then rewrites date filters in the loaded document through AdjustDates
 * and stores the whole document, serialized and Base64-encoded, in ExportSpecData. The two
 * ParseConditionOperator overloads convert condition names both ways between XML attribute text
 * and ConditionOperator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Talnelio.Common;
using Talnelio.Common.EcmExporter;
using Talnelio.Common.CSV;

namespace MivoBex
{
    public static class ArgumentsParser
    {
        /// <summary>
        /// Scans argv left to right. A switch that takes a value consumes the next element by
        /// advancing i, so that value is never read as a switch itself. Unrecognised elements are
        /// ignored. With a null customOptionsParser the settings and export switches do nothing and
        /// do not consume their path, so the path is then seen as an ordinary ignored argument on
        /// the next pass. Example: {"-s","a.xml","-r","out.txt"} parses a.xml, then sets
        /// ResultsFile to out.txt.
        /// </summary>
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
                    // The pre-increment moves past the value even when it is missing, so a
                    // trailing "-r" leaves ResultsFile unchanged and simply ends the loop.
                    case "/results": if (++i < argv.Length) arguments.ResultsFile = argv[i]; continue;
                    case "-s":
                    case "/s":
                    case "settings":
                    // RunAsCommandLine is set before ParseSettings runs, so an empty folder list
                    // in the file raises an exception inside it instead of being accepted.
                    case "/settings": if (i + 1 < argv.Length && customOptionsParser != null) { arguments.RunAsCommandLine = true; ParseSettings(arguments, argv[++i], customOptionsParser); } continue;
                    case "-c":
                    case "/c":
                    case "-config":
                    case "/config": arguments.ConfigurationMode = true; continue;
                    case "v":
                    case "/v":
                    case "verbose":
                    // A value that is not an integer is still consumed, and the earlier
                    // VerboseLevel is kept. Note that the short form here is "v" with no dash.
                    case "/verbose": if (++i < argv.Length && int.TryParse(argv[i], out var level)) { arguments.VerboseLevel = level; } continue;
                    case "-p": if (++i < argv.Length) {arguments.pHWND=argv[i];} continue;
                    case "?":
                    case "/?":
                    case "h":
                    case "/h":
                        // Help only sets the flag. The break leaves the switch, not the for loop,
                        // so any arguments after it are still parsed.
                        arguments.ShowUsage = true;
                        break;
                    case "-reexport": arguments.IsReExport = true; continue;
                    default:
                        {
                            // Export is matched in the default branch rather than by case labels.
                            // It does the same settings parsing and then overrides several paths
                            // with fixed values.
                            if (arg == "-export" || arg == "/export")
                            {
                                if (i + 1 < argv.Length && customOptionsParser != null)
                                {
                                    arguments.RunAsCommandLine = true;
                                    ParseSettings(arguments, argv[++i], customOptionsParser);
                                    // These assignments replace the DestinationFolder and
                                    // LogFolder that ParseSettings took from the file with fixed
                                    // paths under the common application data folder. The
                                    // directory ParseSettings created for the file's
                                    // DestinationPath remains on disk, and the fixed folders are
                                    // not created here.
                                    arguments.ExportGlobalAcl = true;
                                    var defaultExportSettingsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FilenetExportSettings");
                                    arguments.DestinationFolder = Path.Combine(defaultExportSettingsDir, "FilenetExportTempResults");
                                    arguments.LogFolder = Path.Combine(arguments.DestinationFolder, "LOG");
                                    // The element after the settings path is taken as the results
                                    // file whatever it is, even if it looks like a switch. With
                                    // nothing left, ResultsFile becomes an empty string rather
                                    // than staying null.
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

        /// <summary>
        /// The steps run in a set order: the destination folder is validated and created first, and
        /// the folder list is checked next. AdjustDates runs last because it reads
        /// arguments.Filters, which ParseFilters fills. A missing file raises
        /// FileNotFoundException, and load errors from XmlDocument.Load propagate to the caller
        /// unchanged.
        /// </summary>
        private static void ParseSettings(Arguments arguments, string path, ICustomOptionsParser customOptionsParser)
        {
            if (!File.Exists(path)) throw new FileNotFoundException(Resources.EXPLICITCONFIGFILENOTEXIST, path);

            var xmldoc = new XmlDocument();

            xmldoc.Load(path);
            var settingsRoot = xmldoc.DocumentElement;
            arguments.DestinationFolder = ParseDestinationFolder(settingsRoot);

            if (string.IsNullOrEmpty(arguments.DestinationFolder))
                throw new ApplicationException(Resources.INVALIDDESTINATIONFOLDERVALUE);
            arguments.Folders = ParseFoldersToExport(settingsRoot);

            // An empty or missing folder list is accepted here unless RunAsCommandLine is already
            // true.
            if (arguments.Folders == null || arguments.Folders.Count == 0)
                if (arguments.RunAsCommandLine)
                    throw new ApplicationException(Resources.INVALIDEXPORTDIRECTORIESVALUE);
            arguments.Filters = ParseFilters(settingsRoot);
            arguments.OringFilter = ParseOringFilter(settingsRoot);
            arguments.LogFolder = ParseLogFolder(settingsRoot);
            arguments.ExecutionReportFile = ParseExecutionReportFile(settingsRoot);
            arguments.Notification = ParseNotification(settingsRoot);
            ParseCustomOptions(settingsRoot, arguments, customOptionsParser);

            // The document is serialized after AdjustDates has edited it, so ExportSpecData
            // carries the adjusted dates and not the file's original text. The serialized string
            // is UTF-8 encoded and then Base64-encoded.
            using (var sw = new StringWriter())
            using (var writer = XmlWriter.Create(sw))
            {
                AdjustDates(xmldoc.DocumentElement, arguments);
                xmldoc.WriteTo(writer);
                writer.Flush();

                var settingsBytes = Encoding.UTF8.GetBytes(sw.GetStringBuilder().ToString());
                arguments.ExportSpecData = Convert.ToBase64String(settingsBytes);
            }
        }

        /// <summary>
        /// Returns null when there is no Notification element, when Email or SmtpSuccess is absent,
        /// or when either has empty text. The while body returns on its first pass, so it acts as
        /// an if. Port defaults to 25 when missing or empty, so &lt;Port&gt;&lt;/Port&gt; keeps 25.
        /// Non-numeric text makes int.Parse throw, and that error is rethrown as an
        /// ApplicationException.
        /// </summary>
        private static EmailNotification ParseNotification(XmlNode settingsRoot)
        {
            try
            {
                var notificationNode = settingsRoot.SelectSingleNode("Notification");
                while (notificationNode != null)
                {
                    var emailNode = notificationNode.SelectSingleNode("Email");
                    var smtpNode = notificationNode.SelectSingleNode("SmtpSuccess");
                    var portNode = notificationNode.SelectSingleNode("Port");
                    string toEmail;
                    if (emailNode == null)
                    {
                        return null;
                    }
                    toEmail = emailNode.InnerText;
                    string smtpServer;
                    if (smtpNode == null)
                    {
                        return null;
                    }
                    smtpServer = smtpNode.InnerText;
                    var port = 25;
                    if (portNode != null && !string.IsNullOrEmpty(portNode.InnerText))
                    {
                        port = int.Parse(portNode.InnerText);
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

        /// <summary>
        /// Takes the text of the first DestinationPath child and creates that directory if it does
        /// not exist. The loop always runs exactly once. Without a DestinationPath the text stays
        /// empty, and Directory.CreateDirectory rejects an empty path. That error, like any other
        /// failure from the directory calls, is wrapped in an ApplicationException.
        /// </summary>
        private static string ParseDestinationFolder(XmlNode settingsRoot)
        {
            var text = "";
            while (true)
            {
                var xmlnodeList = settingsRoot.SelectNodes("DestinationPath");
                if (xmlnodeList != null && xmlnodeList.Count > 0)
                {
                    text = xmlnodeList[0].InnerText;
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

        /// <summary>
        /// Each Folders child becomes one FolderInfo, with its inner text as the path. The id
        /// defaults to empty and the recursive flag to false. bool.TryParse accepts only true or
        /// false, in any case, so recursive="yes" stays false. The loop body ends with break, so it
        /// runs once. With no Folders children the result is an empty collection rather than null.
        /// </summary>
        private static FolderInfoCollection ParseFoldersToExport(XmlNode settingsRoot)
        {
            try
            {
                var xmlnodeList = settingsRoot.SelectNodes("Folders");
                var folderInfoCollection = new FolderInfoCollection();
                while (xmlnodeList != null)
                {
                    var count = xmlnodeList.Count;
                    for (var i = 0; i < count; i++)
                    {
                        var folderNode = xmlnodeList[i];
                        var path = folderNode.InnerText;
                        var recursive = false;
                        var id = string.Empty;
                        if (folderNode.Attributes != null)
                        {
                            if (folderNode.Attributes["id"] != null)
                            {
                                id = folderNode.Attributes["id"].Value;
                            }
                        }
                        if (folderNode.Attributes != null)
                        {
                            if (folderNode.Attributes["recursive"] != null)
                            {
                                bool.TryParse(folderNode.Attributes["recursive"].Value, out recursive);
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
                return folderInfoCollection;
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.INVALIDEXPORTDIRECTORIESVALUE, innerException);
            }
        }

        /// <summary>
        /// Every Filters child must have Condition, Id, Title and Type attributes. A missing one
        /// throws a NullReferenceException, which this method does not catch, so ParseSettings
        /// fails. A Type that Enum.Parse rejects (the match is case-sensitive) is logged and
        /// skipped. The skipped filter leaves a null slot in the array, which FindAll removes at
        /// the end. Returns null when no filter was parsed; otherwise it returns the parsed filters
        /// in document order.
        /// </summary>
        private static PropertyValuePair[] ParseFilters(XmlNode settingsRoot)
        {
            var anyFilterParsed = false;
            var filters = new PropertyValuePair[0];
            var xmlnodeList = settingsRoot.SelectNodes("Filters");
            if (xmlnodeList != null && xmlnodeList.Count > 0)
            {
                filters = new PropertyValuePair[xmlnodeList.Count];
                for (var filterIndex = 0; filterIndex < xmlnodeList.Count; filterIndex++)
                {
                    var filterNode = xmlnodeList[filterIndex];
                    if (filterNode.Attributes == null)
                    {
                        continue;
                    }
                    var conditionOperator = ParseConditionOperator(filterNode.Attributes["Condition"].Value);
                    var id = filterNode.Attributes["Id"].Value;
                    var title = filterNode.Attributes["Title"].Value;
                    PropertyType propertyType;
                    try
                    {
                        propertyType = (PropertyType)Enum.Parse(typeof(PropertyType), filterNode.Attributes["Type"].Value);
                    }
                    catch (Exception exception)
                    {
                        Log.WriteLine(LogLevel.Error, Resources.INVALIDFILTERTYPEEXCEPTION, filterNode.Attributes["Type"].Value, exception);
                        continue;
                    }
                    var property = new Property(id, title, propertyType);
                    var valueNodes = filterNode.SelectNodes("Value");
                    var parsedValues = new object[valueNodes.Count];
                    for (var i = 0; i < valueNodes.Count; i++)
                    {
                        object convertedValue;
                        // In and NotIn values are kept as raw text because a single value is split
                        // as CSV below. Values for the other operators are converted by property
                        // type.
                        if (conditionOperator == ConditionOperator.In || conditionOperator == ConditionOperator.NotIn)
                        {
                            convertedValue = valueNodes[i].InnerText;
                        }
                        else
                        {
                            convertedValue = ConvertValue(property.PropertyType, valueNodes[i].InnerText);
                        }
                        // When the converted value is null, its slot in parsedValues is left null.
                        if (convertedValue != null)
                        {
                            parsedValues[i] = convertedValue;
                        }
                    }
                    // An In or NotIn filter with exactly one Value node is parsed as CSV, and the
                    // items of the first row become the filter values. With several Value nodes,
                    // each node's text is kept as one value.
                    var values = (conditionOperator == ConditionOperator.In || conditionOperator == ConditionOperator.NotIn) && parsedValues.Length == 1
                        ? CsvParser.Parse(parsedValues[0].ToString()).Rows[0].ItemArray
                        : parsedValues;

                    var filterValue = new FilterValue(conditionOperator, values);
                    filters[filterIndex] = new PropertyValuePair(property, filterValue);
                    anyFilterParsed = true;
                }
            }
            if (!anyFilterParsed)
            {
                return null;
            }
            return Array.FindAll(filters, filter => filter != null);
        }

        /// <summary>
        /// A missing OringFilters element yields false. When the element is present, bool.Parse
        /// accepts only true or false, in any case, and any other text is rethrown as an
        /// ApplicationException.
        /// </summary>
        private static bool ParseOringFilter(XmlNode settingsRoot)
        {
            try
            {
                var result = false;
                var xmlnode = settingsRoot.SelectSingleNode("OringFilters");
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

        /// <summary>
        /// Returns the text of the first LogFolder child, or an empty string when there is none.
        /// The inner while returns at once, and the outer loop breaks after one pass.
        /// </summary>
        private static string ParseLogFolder(XmlNode settingsRoot)
        {
            try
            {
                var text = string.Empty;
                while (true)
                {
                    var xmlnode = settingsRoot.SelectSingleNode("LogFolder");
                    while (xmlnode != null)
                    {
                        return xmlnode.InnerText;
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

        /// <summary>
        /// Same lookup as ParseLogFolder, but for the ExecutionReportFile child, with an empty
        /// string when the child is absent.
        /// </summary>
        private static string ParseExecutionReportFile(XmlNode settingsRoot)
        {
            try
            {
                var text = string.Empty;
                while (true)
                {
                    var xmlnode = settingsRoot.SelectSingleNode("ExecutionReportFile");
                    while (xmlnode != null)
                    {
                        return xmlnode.InnerText;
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

        /// <summary>
        /// Username, Password and Server are each taken from a root attribute first and from a
        /// child element otherwise. GetAttribute returns an empty string for a missing attribute,
        /// so an attribute with empty text also falls back to the child element. When neither
        /// exists, the field on arguments is left as it was. Every failure, including the
        /// ApplicationException raised just below, is rethrown wrapped in an ApplicationException
        /// with the same resource message.
        /// </summary>
        private static void ParseCustomOptions(XmlNode settingsRoot, Arguments arguments, ICustomOptionsParser customOptionsParser)
        {
            try
            {
                var xmlElement = settingsRoot as XmlElement;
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
                    var usernameNode = xmlElement.SelectSingleNode("Username");
                    if (usernameNode != null)
                    {
                        arguments.Username = usernameNode.InnerText;
                    }
                }

                var password = xmlElement.GetAttribute("Password");
                if (!string.IsNullOrEmpty(password))
                {
                    arguments.Password = password;
                }
                else
                {
                    var passwordNode = xmlElement.SelectSingleNode("Password");
                    if (passwordNode != null)
                    {
                        arguments.Password = passwordNode.InnerText;
                    }
                }

                var server = xmlElement.GetAttribute("Server");
                if (!string.IsNullOrEmpty(server))
                {
                    arguments.Server = server;
                }
                else
                {
                    var serverNode = xmlElement.SelectSingleNode("Server");
                    if (serverNode != null)
                    {
                        arguments.Server = serverNode.InnerText;
                    }
                }

                var autoDownload = xmlElement.GetAttribute("AutoDownload");
                if (!string.IsNullOrEmpty(autoDownload))
                {
                    // bool.TryParse writes false when the text is not a boolean, so an invalid
                    // value turns the option off. The option defaults to true only when both the
                    // attribute and the element are absent. Example: AutoDownload="1" gives false.
                    bool.TryParse(autoDownload, out arguments.AutoDownloadItems);
                }
                else
                {
                    var autoDownloadNode = xmlElement.SelectSingleNode("AutoDownload");
                    if (autoDownloadNode != null)
                    {
                        bool.TryParse(autoDownloadNode.InnerText, out arguments.AutoDownloadItems);
                    }
                    else
                    {
                        arguments.AutoDownloadItems = true;
                    }
                }

                var includeSubfolders = xmlElement.GetAttribute("includeSubfoldersResults");
                if (!string.IsNullOrEmpty(includeSubfolders))
                {
                    // Same rules as AutoDownload: invalid text gives false, and complete absence
                    // gives true.
                    bool.TryParse(includeSubfolders, out arguments.Subfolders);
                }
                else
                {
                    var subfoldersNode = xmlElement.SelectSingleNode("includeSubfoldersResults");
                    if (subfoldersNode != null)
                    {
                        bool.TryParse(subfoldersNode.InnerText, out arguments.Subfolders);
                    }
                    else
                    {
                        arguments.Subfolders = true;
                    }
                }

                if (customOptionsParser != null)
                {
                    var customOptionsNode = xmlElement.SelectSingleNode("CustomOptions");
                    if (customOptionsNode != null)
                    {
                        // CustomOptions is set only when both a parser and a CustomOptions element
                        // exist. The object the parser returns is cast to ICustomOptions, so any
                        // other type throws an InvalidCastException, which the catch wraps. What
                        // is stored is the result of GetPasswordDecryptedCustomOptions, not the
                        // parser's own object.
                        arguments.CustomOptions = ((ICustomOptions)customOptionsParser.GetCustomOptions(customOptionsNode)).GetPasswordDecryptedCustomOptions();
                    }
                }
            }
            catch (Exception innerException)
            {
                throw new ApplicationException(Resources.INVALIDCUSTOMOPTIONSEXCEPTION, innerException);
            }
        }

        /// <summary>
        /// Edits the loaded document before ParseSettings serializes it. It looks for the first
        /// Filters child whose Id is sys_PropModified and whose Title is DateTime, and later
        /// children are not examined. That filter's first Value gets today's date in yyyy-MM-dd
        /// form. When there is no such filter, the parsed filters plus a new modified-date filter
        /// are written into the Notifications element instead. Any exception is only logged, so
        /// ParseSettings goes on and serializes the document in whatever state it has reached.
        /// </summary>
        private static void AdjustDates(XmlNode settingsRoot, Arguments arguments)
        {
            try
            {
                var filterNodes = settingsRoot.SelectNodes("Filters");
                var timeZoneOffsetNode = settingsRoot.SelectSingleNode("ServerTimeZoneOffset");
                if (filterNodes == null)
                {
                    return;
                }
                var modifiedFilterFound = false;
                for (var i = 0; i < filterNodes.Count && !modifiedFilterFound; i++)
                {
                    var filterNode = filterNodes[i];
                    if (filterNode.Attributes != null)
                    {
                        var id = filterNode.Attributes["Id"].Value;
                        var title = filterNode.Attributes["Title"].Value;
                        if (id == "sys_PropModified" && title == "DateTime")
                        {
                            modifiedFilterFound = true;
                            var valueNodes = filterNode.SelectNodes("Value");
                            // The current local time and the ServerTimeZoneOffset node are passed
                            // to Utils.CovertDateTimeToServerTimeZone. SelectSingleNode returns
                            // null when that element is absent.
                            var serverDateTime = Utils.CovertDateTimeToServerTimeZone(timeZoneOffsetNode, System.DateTime.Now);
                            // The matching filter needs at least one Value child. Otherwise
                            // valueNodes[0] is null, and the resulting exception is logged by the
                            // catch below.
                            valueNodes[0].InnerXml = serverDateTime.ToString("yyyy-MM-dd");
                        }
                    }
                }
                if (modifiedFilterFound)
                {
                    return;
                }
                // Example: with two parsed filters, Notifications receives three Filter elements,
                // the last being sys_PropModified with EqualsOrHigher and today's date. Any
                // existing content of Notifications is replaced. If the element is absent, the
                // assignment throws, and the error is logged with the document left as it was.
                var notificationsNode = settingsRoot.SelectSingleNode("Notifications");
                var filters = new List<PropertyValuePair>();
                if (arguments.Filters != null)
                {
                    filters.AddRange(arguments.Filters);
                }
                var modifiedProperty = new Property("sys_PropModified", "DateTime", PropertyType.Date);
                const ConditionOperator conditionOperator = ConditionOperator.EqualsOrHigher;
                var values = new object[1];
                var serverNow = Utils.CovertDateTimeToServerTimeZone(timeZoneOffsetNode, System.DateTime.Now);
                values[0] = serverNow.ToString("yyyy-MM-dd");
                filters.Add(new PropertyValuePair(modifiedProperty, new FilterValue(conditionOperator, values)));
                notificationsNode.InnerXml = WriteFilterValues(filters);
            }
            catch (Exception ex)
            {
                Log.WriteLine(LogLevel.Error, Resources.COULDNOTADJUSTDATES, ex);
            }
        }

        /// <summary>
        /// Builds a separate document only to produce markup, and returns the wrapper's inner XML
        /// so that the caller's own element supplies the outer tag. Each filter becomes a Filter
        /// element with Id, Title, Type and Condition attributes, plus a Values element holding one
        /// Value per value, written with ToString. A pair whose Value is not a FilterValue throws
        /// an InvalidCastException. A null sequence gives an empty string.
        /// </summary>
        private static string WriteFilterValues(IEnumerable<PropertyValuePair> filters)
        {
            var xmlDocument = new XmlDocument();
            var notificationsElement = xmlDocument.CreateElement("Notifications");
            xmlDocument.AppendChild(notificationsElement);
            if (filters != null)
            {
                foreach (var propertyValuePair in filters)
                {
                    var filterValue = (FilterValue)propertyValuePair.Value;
                    var filterElement = xmlDocument.CreateElement("Filter");
                    filterElement.SetAttribute("Id", propertyValuePair.Property.Id);
                    filterElement.SetAttribute("Title", propertyValuePair.Property.Title);
                    filterElement.SetAttribute("Type", propertyValuePair.Property.PropertyType.ToString());
                    filterElement.SetAttribute("Condition", ParseConditionOperator(filterValue.Condition));
                    var valuesElement = xmlDocument.CreateElement("Values");
                    for (var i = 0; i < filterValue.Values.Length; i++)
                    {
                        var valueElement = xmlDocument.CreateElement("Value");
                        valueElement.InnerText = filterValue.Values[i].ToString();
                        valuesElement.AppendChild(valueElement);
                    }
                    filterElement.AppendChild(valuesElement);
                    notificationsElement.AppendChild(filterElement);
                }
            }
            return notificationsElement.InnerXml;
        }

        /// <summary>
        /// Converts an enum value to attribute text matching the string overload below, so Equals
        /// is written as "Equal" and reads back as Equals. Any value not listed, NotEqual included,
        /// is written as "NotEqual".
        /// </summary>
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

        /// <summary>
        /// Text that is not listed, including a different case such as "equal" and null, maps to
        /// NotEqual rather than failing. A misspelled condition therefore silently becomes a
        /// not-equal test.
        /// </summary>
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

        /// <summary>
        /// Only Date changes the value: the text is parsed with en-US culture, so a numeric date is
        /// read month first, and the result is a DateTime. Text that cannot be parsed throws a
        /// FormatException, which propagates out of ParseFilters uncaught. Every other type, listed
        /// or not, returns the text unchanged.
        /// </summary>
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
