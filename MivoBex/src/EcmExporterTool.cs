/*
 * Loads an exporter type from a plug-in assembly next to the executable and runs an export either
 * through a wizard or headlessly from parsed arguments. Export picks the route: with Arguments set
 * and RunAsCommandLine true it clears and recreates the destination folder and calls
 * PerformExport, otherwise it calls PerformObjectModelExport, which prepares and shows an
 * ExporterWizard. Both routes build the exporter through CreateExporter, which hooks
 * CurrentDomain_AssemblyResolve so the label interop assembly can be found, and both close the
 * exporter and unhook that handler in finally blocks. GetEcmFolders turns requested folder paths
 * or ids into exporter folders, and SaveResult records where the export went in a small XML file.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Reflection;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Talnelio.Common;
using Talnelio.Common.EcmExporter;
using Talnelio.Common.Interop.WinApi;
using Talnelio.Common.MessageBoxes;
using Talnelio.Common.Windows.Wizard;
using Talnelio.Common.EcmExporterWizard;
using Talnelio.Common.EcmExporter.Interfaces;
using Talnelio.Common.ExecutionReport;
using Microsoft.Win32;

namespace MivoBex
{
    /// <summary>
    /// Configured through the constructor; the public Arguments and ParentHandle decide the export
    /// route and the owner window, and when left null or zero they select the UI route with no
    /// preset parameters and an ownerless message box.
    /// </summary>
    public class EcmExporterTool
    {
        #region Members

        /// <summary>
        /// Bare file name of the plug-in assembly, combined with the executable's folder in
        /// CreateExporter and GetCustomOptionsParser.
        /// </summary>
        private readonly string _assemblyFileName;
        /// <summary>
        /// Wizard window title; its first word plus " Error" also titles the failure message box.
        /// </summary>
        private readonly string _exporterTitle;
        /// <summary>
        /// Passed unchanged to ExporterWizard and to GenericExporter as their multi-item flag.
        /// </summary>
        private readonly bool _isMultiItems;
        /// <summary>
        /// Target path for SaveResult, chosen by the constructor and replaceable through
        /// ResultsFile.
        /// </summary>
        private string _resultsFile;
        /// <summary>
        /// When true, a failed exporter creation on the UI route is only logged, with no message
        /// box.
        /// </summary>
        private readonly bool _silent;
        /// <summary>
        /// Type name handed to Activator.CreateInstance together with the loaded assembly's full
        /// name.
        /// </summary>
        private readonly string _typeName;
        /// <summary>
        /// Filled by CreateExporter when the assembly file is missing and by the resolve handler
        /// when the interop DLL cannot be located; PerformObjectModelExport logs and displays it.
        /// </summary>
        private string _lastErrorMessage;
        private Arguments _arguments;
        /// <summary>
        /// Owner window for the wizard and the error box; IntPtr.Zero means no owner.
        /// </summary>
        public IntPtr ParentHandle;

        #endregion

        #region Ctor

        /// <summary>
        /// Delegates with results.xml in the application's startup folder as the results file.
        /// </summary>
        public EcmExporterTool(string exporterTitle, string assemblyFileName, string typeName, bool silent, bool multiItems)
            : this(exporterTitle, assemblyFileName, typeName, silent, multiItems, Path.Combine(Application.StartupPath, "results.xml"))
        { }

        public EcmExporterTool(string exporterTitle, string assemblyFileName, string typeName, bool silent, bool multiItems, string resultsFile)
        {
            _exporterTitle = exporterTitle;
            _assemblyFileName = assemblyFileName;
            _isMultiItems = multiItems;            
            _typeName = typeName;
            _silent = silent;
            // Chooses the results path: empty uses startup\results.xml; an existing file is kept;
            // otherwise, if the parent folder exists, a path with an extension is kept and one
            // without gets results.xml appended. Example: "C:\out" with "C:\" existing becomes
            // "C:\out\results.xml"; "C:\out\r.xml" with "C:\out" existing is kept; a path whose
            // parent folder does not exist falls back to the startup folder.
            if (string.IsNullOrEmpty(resultsFile))
                _resultsFile = Path.Combine(Application.StartupPath, "results.xml");
            else
                if (File.Exists(resultsFile))
                    _resultsFile = resultsFile;
                else
                    if (Directory.Exists(Path.GetDirectoryName(resultsFile)))
                        if (Path.HasExtension(resultsFile))
                            _resultsFile = resultsFile;
                        else
                            _resultsFile = Path.Combine(resultsFile, "results.xml");
                    else
                        _resultsFile = Path.Combine(Application.StartupPath, "results.xml");
        }

        #endregion

        #region Properties

        private bool Silent
        {
            get { return _silent; }
        }

        public string ResultsFile
        {
            get { return _resultsFile; }
            set { _resultsFile = value; }
        }

        public Arguments Arguments
        {
            get { return _arguments; }
            set { _arguments = value; }
        }

        #endregion

        #region Static Methods
        /// <summary>
        /// Targets the executable's own folder.
        /// </summary>
        private static void SetLogConfigurationFile()
        {
            SetLogConfigurationFile(Utils.GetExeFilePath());

        }

        /// <summary>
        /// Writes the embedded log4net configuration as GenericExporter.log4net.xml into the given
        /// folder, creating the folder when needed. A null or empty folder does nothing, an
        /// existing file is never overwritten, and every exception is swallowed so the caller's
        /// export result is unaffected.
        /// </summary>
        private static void SetLogConfigurationFile(string folder)
        {
            try
            {
                
                if (string.IsNullOrEmpty(folder))
                    return;
                string destFileName = Path.Combine(folder, "GenericExporter.log4net.xml");
                #region Create folder and save from resource
                if (File.Exists(destFileName))
                    return;
                // GetDirectoryName of the combined name is the folder passed in, so this creates
                // that folder itself.
                string path = Path.GetDirectoryName(destFileName);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                // The resource is read from the assembly that contains Program, i.e. this
                // executable.
                using (Stream s = typeof(Program).Assembly.GetManifestResourceStream("ElreLor.Bin.log4net.generic.xml"))
                using (StreamReader sr = new StreamReader(s))
                    File.WriteAllText(destFileName, sr.ReadToEnd());
                #endregion
            }
            catch { }
        }
        #endregion
        #region EcmExporterTool members
        /// <summary>
        /// Entry point. The command-line route runs only when Arguments is non-null and
        /// RunAsCommandLine is true; every other case, including null Arguments, goes to the
        /// wizard. In both routes the log configuration file is written after the export has run.
        /// </summary>
        public void Export()
        {
            if (Arguments != null)
            {
	            if (this.Arguments.RunAsCommandLine)
	            {
	                try
	                {
                        // Only when ExportGlobalAcl is false is an existing destination folder
                        // deleted with all its contents; any failure is ignored.
                        if (!this.Arguments.ExportGlobalAcl)
	                        if (Directory.Exists(this.Arguments.DestinationFolder))
	                            Directory.Delete(this.Arguments.DestinationFolder, true);
	                }
	                catch { }
	                try
	                {
	                    // Recreates the destination folder; errors are ignored here, so an
	                    // unusable path only shows up later during the export.
	                    Directory.CreateDirectory(this.Arguments.DestinationFolder);
	                }
	                catch { }
                    Log.WriteLine(LogLevel.Info,this, "Exporting from command line");
	                PerformExport();
                    // LogFolder, when given, receives the log configuration file instead of the
                    // executable's folder.
                    if (!string.IsNullOrEmpty(this.Arguments.LogFolder))
                        SetLogConfigurationFile(this.Arguments.LogFolder);
                    else
                        SetLogConfigurationFile();
	                // Returning here keeps the UI route below from also running after a
	                // command-line export.
	                return;
	            }
            }
            Log.WriteLine(LogLevel.Info, this, "Exporting from UI");
            PerformObjectModelExport();
            SetLogConfigurationFile();
        }

        /// <summary>
        /// Wizard route. Creates the exporter, shows an error when that fails, optionally pre-fills
        /// the wizard from Arguments, runs it modally against ParentHandle and saves the result
        /// path when the wizard finished successfully. The finally block closes the exporter and
        /// removes the resolve handler that CreateExporter added.
        /// </summary>
        private void PerformObjectModelExport()
        {
            IEcmXmlStoreExporter ecmExporter = null;
            try
            {
                ecmExporter = CreateExporter();
                if (ecmExporter == null)
                {
                    Log.WriteLine(LogLevel.Info, this, _lastErrorMessage);

                    if (!_silent)
                    {
                        Log.WriteLine(LogLevel.Info, this, "Cannot find exporter type in " + _lastErrorMessage);
                        // Example: title "Foo Exporter Wizard" gives "Foo Error"; a title without
                        // a space is used whole, e.g. "Foo Error" from "Foo".
                        int titleEnd = _exporterTitle.IndexOf(' ');
                        string title = (titleEnd < 0 ? _exporterTitle : _exporterTitle.Substring(0, titleEnd)) + " Error";

                        if (ParentHandle != IntPtr.Zero)
                        {
                            // Change the foreground window to be our parent, dothis beffore the messagebox is shown
                            User32Dll.SetForegroundWindow(ParentHandle);
                            MessageBoxManager.Instance.Show(ParentHandle, _lastErrorMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                            MessageBoxManager.Instance.Show(null, _lastErrorMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                // Custom options from the arguments replace the exporter's only when they are
                // present.
                if (this.Arguments != null && this.Arguments.CustomOptions != null)
                {
                    ecmExporter.CustomOptions = this.Arguments.CustomOptions;
                }
                bool configurationMode = false;
                if (this.Arguments != null)
                    configurationMode= this.Arguments.ConfigurationMode;
                ExporterWizard wizard = new ExporterWizard(ecmExporter, _isMultiItems,configurationMode);               
                // Pre-filling happens only when Arguments and its CustomOptions are both non-null.
                // The exporter is then initialized and connected before the wizard opens; if the
                // connection fails, FoldersToExport is left unset while the other parameters stay
                // filled.
                if(this.Arguments!=null)
                    if (this.Arguments.CustomOptions!=null)
                    {
                        wizard.AutoDownloadItems = this.Arguments.AutoDownloadItems;
                        #region ExporterWizardParameters
                        wizard.Parameters.DestinationFolder = this.Arguments.DestinationFolder;
                        wizard.Parameters.Filters = this.Arguments.Filters;
                        wizard.Parameters.OringFilter = this.Arguments.OringFilter;
                        wizard.Parameters.Password = this.Arguments.Password;
                        wizard.Parameters.Connection = this.Arguments.Server;
                        wizard.Parameters.UserName = this.Arguments.Username;
                        ecmExporter.Init();
                        ecmExporter.Connect(this.Arguments.Server, this.Arguments.Username, this.Arguments.Password, this.Arguments.RunAsCommandLine);
                        if (ecmExporter.IsConnected)
                        {
                            // GetEcmFolders also removes id-resolved entries from
                            // Arguments.Folders, so that collection changes as a side effect.
                            Folder[] folders = GetEcmFolders(ecmExporter, this.Arguments.Folders,this.Arguments.Subfolders, false);                                
                            wizard.Parameters.FoldersToExport = folders;                               
                        }
                        #endregion
                    }

                wizard.Title = _exporterTitle;
                wizard.RunWizard(ParentHandle);
                // A result file is written only when the wizard reports success, was not canceled,
                // finished, and a results path is set; the path recorded is the wizard's
                // XMLFileName.
                if (wizard.ExporterSucceeded)
                    if (!wizard.Canceled)
                        if (wizard.Finished && !string.IsNullOrEmpty(_resultsFile))
                        {
                            SaveResult(wizard.XMLFileName);
                        }
                // Reached only when nothing above threw; the finally block does not call
                // Terminate.
                wizard.Terminate();
            }
            finally
            {
                if (ecmExporter != null)
                    ecmExporter.Close();
                // CreateExporter adds the handler with += on every call, so this removal pairs
                // with that one subscription.
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            }
        }
        /// <summary>
        /// Command-line route. Creates, initializes and connects the exporter, then either exports
        /// only the global ACL or resolves the requested folders, runs GenericExporter, saves the
        /// result path and writes the execution report file. Every failure after Arguments is
        /// checked is caught by the outer catch, logged and written to the console, and is not
        /// rethrown to Export.
        /// </summary>
        private void PerformExport()
        {
            StringBuilder sb = null;
            ExportParams exportParams = null;
            if (this.Arguments == null)
                return;
            IEcmXmlStoreExporter ecmExporter = null;
            GenericExporter genericExporter = null;
            try
            {
                ecmExporter = CreateExporter();
                // A missing assembly or type ends the run quietly; only the log records it.
                if (ecmExporter == null)
                {
                    string exceptionMessage = "Can not load type " + _assemblyFileName;
                    Log.WriteLine(LogLevel.Info, this, exceptionMessage);
                    Log.WriteLine(LogLevel.Info, this, "Can not load type " + _assemblyFileName);
                    return ;
                }
                ecmExporter.CustomOptions = this.Arguments.CustomOptions;
                ecmExporter.ExportSpecData = this.Arguments.ExportSpecData;
                WriteToConsole(2, "Initializing exporter");
                Log.WriteLine(LogLevel.Info, this, "Initializing exporter");
                ecmExporter.Init();
                WriteToConsole(2, "Connecting to datasource");
                Log.WriteLine(LogLevel.Info, this, "Connecting to datasource");
                ecmExporter.Connect(this.Arguments.Server, this.Arguments.Username, this.Arguments.Password, this.Arguments.RunAsCommandLine);
                // Only a connected exporter continues; otherwise it returns without raising an
                // error, and the finally block still closes the exporter.
                if (ecmExporter.IsConnected)
                    Log.WriteLine(LogLevel.Info, this, "already connected to datasource {0}", ecmExporter.Name);
                else
                {
                    Log.WriteLine(LogLevel.Info, this, "Connectiong to datasource {0}", ecmExporter.Name);
                    return;
                }

                // Global ACL mode writes the ACL and returns before any folder scanning or item
                // export.
                if (this.Arguments.ExportGlobalAcl)
                {
                    if (string.IsNullOrEmpty(this.Arguments.ResultsFile))
                    {
                        // Without an explicit results file, a folder named after the exporter with
                        // Constants.DataSourcePrefix and DataSourceSuffix removed is created under
                        // DestinationFolder, and Constants.ResultFileName inside it becomes the
                        // ACL target.
                        string folder = Path.Combine(this.Arguments.DestinationFolder, ecmExporter.Name.Replace(Constants.DataSourcePrefix, "").Replace(Constants.DataSourceSuffix, ""));
                        if (!Directory.Exists(folder))
                            Directory.CreateDirectory(folder);
                        this.Arguments.ResultsFile = Path.Combine(folder, Constants.ResultFileName);
                    }
                    // Exporters that do not implement ISecurityExporter only get a debug line;
                    // nothing is written.
                    ISecurityExporter securityExporter = ecmExporter as ISecurityExporter;
                    if (securityExporter != null)
                    {
                        Log.DebugWrite<string>("GlobalAcl", "Exporting Global Acl to {0}", this.Arguments.ResultsFile);
                        securityExporter.ExportGlobalAcl(this.Arguments.ResultsFile);
                        Log.DebugWrite<string>("GlobalAcl", "Finished exporting global acl to {0}", this.Arguments.ResultsFile);
                    }
                    else
                    {
                        Log.DebugWrite("Exporter type " + ecmExporter.Name + " dont have security espter");
                    }
                    return;
                }

                const string msgEmptyPaths = "Rerun the command line with empty paths to please to the interface to export all folders from the datasource";

                WriteToConsole(2, "Scanning folders");
                Log.WriteLine(LogLevel.Info, this, "Scanning folders");
                // The count is taken before GetEcmFolders runs, because that call removes
                // id-resolved entries from Arguments.Folders while still returning them, so the
                // comparison below counts every requested folder.
                int folderCount = this.Arguments.Folders.Count;
                Folder[] folders = GetEcmFolders(ecmExporter, this.Arguments.Folders,this.Arguments.Subfolders, true);
                // Thrown to the outer catch, which logs the message and prints a console line; the
                // exception does not leave this method.
                if (folders == null || folders.Length == 0)
                {
                    throw new InvalidOperationException(msgEmptyPaths);
                }

                // Any gap between requested and found counts aborts the export. Example: 3
                // requested, 2 found gives "Requested 3 folders", "Found 2 folders" and one "not
                // found" line. BuildMissingFolders sees Arguments.Folders after id-resolved
                // entries were removed, so only path-searched entries can be listed.
                if (folders.Length != folderCount)
                {
                    List<string> missingFolders = BuildMissingFolders(folders, this.Arguments.Folders);
                    sb = new StringBuilder("There are some folders that could not be found:");
                    sb.AppendLine();
                    sb.AppendLine(string.Format("Requested {0} folders", folderCount));
                    sb.AppendLine();
                    sb.AppendLine(string.Format("Found {0} folders", folders.Length));
                    sb.AppendLine();
                    foreach (string folder in missingFolders)
                    {
                        sb.AppendLine(string.Format("Folder {0} not found", folder));
                    }
                    Log.WriteLine(LogLevel.Warning, this,sb.ToString());
                    WriteToConsole(2, msgEmptyPaths);
                    throw new InvalidOperationException("Bulk Export Cancelled due to above errors");
                }

                try
                {
                    Log.WriteLine(LogLevel.Info, this, "Finished resolving the paths, creating the exporter");
                    genericExporter = new GenericExporter(ecmExporter, Arguments.AutoDownloadItems, _isMultiItems,
                                                          long.MaxValue);
                    // Report entries are echoed to the console while exporting through this
                    // subscription; the inner finally removes it even when the export throws.
                    genericExporter.ExecutionReport.Modified += ExecutionReport_Modified;
                    // IsRecursive is always true here; per-folder depth comes from the Recursive
                    // flag GetEcmFolders set on each Folder.
                    exportParams = new ExportParams()
                                       {
                                           Connection = this.Arguments.Server,
                                           CustomParams = this.Arguments.CustomOptions,
                                           DestinationFolder = this.Arguments.DestinationFolder,
                                           Filters = this.Arguments.Filters,
                                           OringFilter = this.Arguments.OringFilter,
                                           FoldersToExport = folders,
                                           IsRecursive = true,
                                           Password = this.Arguments.Password,
                                           UserName = this.Arguments.Username
                                       };
                    WriteToConsole(2, "Starting the export process");
                    genericExporter.Export(exportParams);
                    if (!string.IsNullOrEmpty(this.Arguments.ResultsFile))
                    {
                        
                        // Builds the destination folder plus the exporter name. Example:
                        // DestinationFolder "D:\exp\" and Name "Repo" give "D:\exp\Repo\", then
                        // Constants.ResultFileName is appended. SaveResult records this path
                        // inside _resultsFile, not inside Arguments.ResultsFile.
                        string fileName =
                            this.Arguments.DestinationFolder.TrimEnd("\\/".ToCharArray()) + "\\" +
                            ecmExporter.Name +
                            @"\";
                        fileName =
                            Path.Combine(fileName, Constants.ResultFileName);
                        SaveResult(fileName);
                    }
                    // The report file is overwritten each run and gets one line per entry; with no
                    // entries it is left empty.
                    if (!string.IsNullOrEmpty(this.Arguments.ExecutionReportFile))
                    {
                        WriteToConsole(2, "Saving Report File");
                        using (
                            StreamWriter streamWriter = new StreamWriter(this.Arguments.ExecutionReportFile,
                                                                         false))
                        {
                            if (genericExporter.ExecutionReport != null && genericExporter.ExecutionReport.Count > 0)
                            {
                                using (IEnumerator<IExecutionReportEntry> itr =
                                    genericExporter.ExecutionReport.Entries.GetEnumerator())
                                {
                                    while (itr.MoveNext())
                                    {
                                        // The cast to the concrete ExecutionReportEntry gives
                                        // access to TimeStamp, EntryType and Description.
                                        ExecutionReportEntry current = (ExecutionReportEntry)itr.Current;
                                        streamWriter.WriteLine(string.Format(" Time Stamp[{0}]  EntryType[{1}]  Message[{2}] ",
                                                                             current.TimeStamp, current.EntryType,
                                                                             current.Description));
                                    }
                                }
                            }
                            streamWriter.Flush();
                            streamWriter.Close();
                        }
                    }
                    Log.WriteLine(LogLevel.Info, this, "Results written");
                }
                catch (Exception ex)
                {
                    WriteToConsole(2, "Error occurred during export");
                    Log.WriteLine(LogLevel.Info, this, "Export Failed with:" + ex.Message);
                    // Rethrown so the outer catch logs it with the exception object; the inner
                    // finally unsubscribes first.
                    throw;
                }
                finally
                {
                    if (genericExporter != null)
                        if (genericExporter.ExecutionReport != null)
                            genericExporter.ExecutionReport.Modified -= ExecutionReport_Modified;
                }

                Log.WriteLine(LogLevel.Info, this, "Execution Finished");
            }
            catch (Exception ex)
            {
                #region Exception
                WriteToConsole(2, "Error occurred during export");
                Log.WriteLine(this, "Export Failed with:" + ex.Message, ex);
                // On a command-line run the error goes only to the console and log; either way the
                // method returns normally to Export.
                if (!this.Arguments.RunAsCommandLine)
                    MessageBoxManager.Instance.Show(null, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                #endregion
            }
            finally
            {
                // Runs on every exit after Arguments was found non-null, including the early
                // returns. GenericExporter is wound down (succeeded items written, finished event
                // raised, terminated) before the ECM exporter is closed and the resolve handler
                // removed.
                WriteToConsole(2, "Closing the exporter");
                if (genericExporter != null)
                {
                    genericExporter.WriteDownloadSucceedItem();
                    genericExporter.PerformRaiseExporterFinished();        
                    genericExporter.Terminate();
                }

                if (ecmExporter != null)
                    ecmExporter.Close();
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            }
        }
        /// <summary>
        /// Writes a document declaring windows-1252 encoding with root DataExportPath holding one
        /// Result element whose text is the given path, replacing _resultsFile. Any failure, such
        /// as a missing folder, is only logged.
        /// </summary>
        private void SaveResult(string dataExportPath)
        {
            try
            {
                XmlDocument ownerDocument = new XmlDocument();
                XmlDeclaration newChild = ownerDocument.CreateXmlDeclaration("1.0", "windows-1252", null);
                // DocumentElement is still null here, so the declaration becomes the document's
                // first node.
                ownerDocument.InsertBefore(newChild, ownerDocument.DocumentElement);
                XmlNode node = ownerDocument.CreateElement("DataExportPath");
                XmlNode element = ownerDocument.CreateNode(XmlNodeType.Element, "Result", "");
                element.InnerText = dataExportPath;
                node.AppendChild(element);
                ownerDocument.AppendChild(node);
                ownerDocument.Save(_resultsFile);
            }
            #region Exception
            catch (Exception ex)
            {
                Log.WriteLine(LogLevel.Info, this, "Error when saving result - {0}", ex);
            }
            #endregion
        }

        /// <summary>
        /// Loads the plug-in assembly and returns a new instance of the first type that exposes an
        /// interface named ICustomOptionsParser. Returns null when the file is missing, no type
        /// matches, or loading, type enumeration or construction throws.
        /// </summary>
        public ICustomOptionsParser GetCustomOptionsParser()
        {
            try
            {
                Log.WriteLine(LogLevel.Info,this, "EcmExporterTool.GetCustomOptionsParser");
                string assemblyFilePath = Path.Combine(Utils.GetExeFilePath(), _assemblyFileName);
                // Removing before adding leaves this method with a single subscription however
                // often it is called.
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

                if (File.Exists(assemblyFilePath))
                {
                    Type[] types = Assembly.LoadFrom(assemblyFilePath).GetTypes();
                    
                    for (int i = 0; i < types.Length; i++)
                    {
                        Type currentType = types[i];

                        // The match is by interface simple name; the as-cast still yields null if
                        // the found interface is a different type with that name, and that null is
                        // returned without trying further types.
                        if (currentType.GetInterface(typeof (ICustomOptionsParser).Name) != null)
                        {
                            return Activator.CreateInstance(currentType) as ICustomOptionsParser;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLine(LogLevel.Info,this, "Error when loading the custom parser", ex);
            }

            return null;
        }
        
        /// <summary>
        /// Adds the resolve handler, checks the assembly file and creates _typeName from it.
        /// Returns null when the file is missing (setting _lastErrorMessage), when the created
        /// object is not an IEcmXmlStoreExporter, or when any exception occurs (logged with its
        /// inner exception).
        /// </summary>
        private IEcmXmlStoreExporter CreateExporter()
        {
            IEcmXmlStoreExporter exporter;

            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
                string assemblyFilePath = Path.Combine(Utils.GetExeFilePath(), _assemblyFileName);

                if (!File.Exists(assemblyFilePath))
                {
                    _lastErrorMessage = "Assembly file " + _assemblyFileName + " doesnt exist.";
                    return null;
                }

                // CreateInstance by assembly full name and type name returns an ObjectHandle;
                // Unwrap yields the object itself.
                exporter = Activator.CreateInstance(Assembly.LoadFrom(assemblyFilePath).FullName, _typeName).Unwrap() as
                           IEcmXmlStoreExporter;
            }
            catch (Exception ex)
            {
                Log.WriteLine(LogLevel.Info, this, string.Format("Type Not Found Exception {0} with InnerException {1}", ex, ex.InnerException));
                exporter = null;
            }

            return exporter;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Echoes report entries only on command-line runs with VerboseLevel 3 or more; each entry
        /// then passes its own threshold in WriteToConsole: errors 2, messages 3, warnings 4,
        /// anything else 5. Example: VerboseLevel 3 prints errors and messages; VerboseLevel 2
        /// prints nothing because the guard returns first.
        /// </summary>
        private void ExecutionReport_Modified(object sender, ExecutionReportEventArgs e)
        {
            #region If Condition
            if (this.Arguments == null || !this.Arguments.RunAsCommandLine || this.Arguments.VerboseLevel < 3)
                return;
            #endregion
            foreach (ExecutionReportEntry entry in e.Entries)
            {
                #region Switch Case
                switch (entry.EntryType)
                {
                    case ExecutionReportEntryType.Error:
                        WriteToConsole(2, "Error: " + entry.Description);
                        break;
                    case ExecutionReportEntryType.Message:
                        WriteToConsole(3, "Message: " + entry.Description);
                        break;
                    case ExecutionReportEntryType.Warning:
                        WriteToConsole(4, "Warning: " + entry.Description);
                        break;
                    default:
                        WriteToConsole(5, "Debug: " + entry.Description);
                        break;
                }
                #endregion
            }
        }
        
        /// <summary>
        /// Resolves only requests whose name starts with "interop.Label.Application"; every other
        /// request returns null so normal resolution goes on. The DLL is searched for in order: the
        /// DllHellFileName app setting, an install folder read from the registry, a fixed path
        /// under Program Files, then the executable's folder.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            bool isNiceLabelAssemblyLoadEvent = args.Name.StartsWith("interop.Label.Application");
           
           
            if (isNiceLabelAssemblyLoadEvent)
            {
                string path = string.Empty;
                Log.WriteLine("EcmExporterTool.CurrentDomain_AssemblyResolve",  "Is a NiceLabel Interop Application, Entering to resolve the interop");

                #region Assembly for niceLabel InterOp
                // Used only when the setting is non-empty and names an existing file.
                string configValue = ConfigurationSettings.AppSettings[@"DllHellFileName"];
                if (!string.IsNullOrEmpty(configValue) && File.Exists(configValue))
                {
                    Log.WriteLine("EcmExporterTool.CurrentDomain_AssemblyResolve", "Found Interop of NiceLabel from app.config of the exporter at {0}", configValue);
                    path = configValue;
                }
                else
                {
                    Log.WriteLine("EcmExporterTool.CurrentDomain_AssemblyResolve", "Interop not found in App.config, verifing through registry");
                    bool isFound = false;
                    try
                    {
                        // A missing key anywhere in this chain makes OpenSubKey or GetValue return
                        // null and the chained call throw; the empty catch then moves on to the
                        // default paths.
                        string file =
                            Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Wow6432Node").OpenSubKey("NiceLabel").OpenSubKey(
                                 @"ELLabel6\Environments").GetValue("ELLabel6Path").ToString();
                        if (Directory.Exists(file))
                        {
                            // The registry value is a folder; the DLL is expected in its Programs
                            // subfolder.
                            file = Path.Combine(file, @"Programs\interop.Label.Application.dll");
                            if (File.Exists(file))
                            {
                                isFound = true;
                                path = file;
                                Log.WriteLine("EcmExporterTool.CurrentDomain_AssemblyResolve", "Found Interop of NiceLabel from registory at {0}", file);
                            }
                        }
                    }
                    catch { }
                    if (!isFound)
                    {
                        Log.WriteLine("EcmExporterTool.CurrentDomain_AssemblyResolve", "Interop not found in machine registry, using default interop path");
                        path = @"%ProgramFiles(x86)%\Common Files\Teklynx Shared Files\Programs\interop.Label.Application.dll";
                        // The %ProgramFiles(x86)% token is replaced by plain string substitution
                        // with SpecialFolder.ProgramFiles, not by environment-variable expansion.
                        string programFileFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                        path = path.Replace(@"%ProgramFiles(x86)%", programFileFolder);

                        if (string.IsNullOrEmpty(path) || !File.Exists(path))
                        {
                            Log.WriteLine("EcmExporterTool.CurrentDomain_AssemblyResolve", "Setting Default NiceLabel for starting version 6 and moving forward");
                            path = Path.Combine(Utils.GetExeFilePath(), "interop.Label.Application.dll");
                            if (File.Exists(path))
                                Log.WriteLine("EcmExporterTool.CurrentDomain_AssemblyResolve", "Found Interop of NiceLabel next to the exporter at {0}", path);
                        }
                    }
                    
                }
                // path may be the executable-folder candidate even when that file was not found,
                // so existence is checked once more before loading.
                if (File.Exists(path))
                    {
                        // LoadFile loads exactly this path rather than probing.
                        Assembly assembly = Assembly.LoadFile(path);
                        Log.WriteLine(this, "Final Consdiration " + assembly.FullName);
                        return assembly;
                    }
                
                _lastErrorMessage = @"Cannot Initialize the exporter, because cannot find file interop.Label.Application.dll";
                
                #endregion
                // When the resolve was triggered inside CreateExporter's try, this exception is
                // caught there and the exporter becomes null, leaving _lastErrorMessage for the UI
                // route to display.
                throw TalnelioException.CreateAndLog("EcmExporterTool.CurrentDomain_AssemblyResolve", null, "Cannot find file interop.Label.Application.dll");
            }
            
            return null;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Returns, in request order, each requested path without an exact, case-sensitive match
        /// among the found folders' paths. Example: found "/a" and "/b", requested "/a" and "/c",
        /// gives ["/c"]. Two found folders with the same path make Dictionary.Add throw.
        /// </summary>
        private static List<string> BuildMissingFolders(IEnumerable<Folder> foundFolders, IEnumerable<FolderInfo> clientPaths)
        {
            List<string> missingPaths = new List<string>();
            Dictionary<string, bool> folderDictionary = new Dictionary<string, bool>();
            foreach (Folder folder in foundFolders)
            {
                folderDictionary.Add(folder.Path, true);
            }
            foreach (FolderInfo folderInfo in clientPaths)
            {
                string path = folderInfo.Path;
                if (!folderDictionary.ContainsKey(path))
                    missingPaths.Add(path);
            }
            return missingPaths;
        }

        /// <summary>
        /// Resolves requested folders in two phases: by id through IFolderByIdResolver when the
        /// exporter implements it, then by a breadth-first walk from the root folders for whatever
        /// remains. The returned array holds folders from both phases, each with Recursive copied
        /// from its request and ExportItems set.
        /// </summary>
        public Folder[] GetEcmFolders(IEcmXmlStoreExporter exporter, FolderInfoCollection folders, bool subfolders,bool iscommandline)
        {
            bool isFound=false;
            List<Folder> tempFolders = new List<Folder>();
            try
            { 
                // Root folders are fetched before the id phase, so this call happens even when
                // every folder is later resolved by id.
                Folder[] rootFolders = exporter.GetRootFolders();
                
                FolderInfoCollection foundFolders = new FolderInfoCollection();
                IFolderByIdResolver idResolver = exporter as IFolderByIdResolver;
                if (idResolver != null)
                {
                    foreach (FolderInfo folderInfo in folders)
                    {
                        Folder f = idResolver.GetFolderById(folderInfo.Id, folderInfo.Path, tempFolders);
                        if (f != null)
                        {
                            foundFolders.Add(folderInfo);
                            f.Recursive = folderInfo.Recursive;
                            f.ExportItems = true;
                            tempFolders.Add(f);
                        }
                    }
                    // Removes id-resolved entries from the caller's collection, so only unresolved
                    // paths are searched below and the caller sees the shortened collection.
                    foreach (FolderInfo folder in foundFolders)
                    {
                        folders.Remove(folder);
                    }


                }
                // Every request was resolved by id, so the tree walk is skipped.
                if (folders.Count == 0)
                {
                    Log.WriteLine(LogLevel.Info, this,
                                  "Looks like all the folders has been found so far ids was specified, ");
                    return tempFolders.ToArray();
                }
                Queue<Folder> folderQueue = new Queue<Folder>(rootFolders);
                List<string> processedFolders = new List<string>();
                while (folderQueue.Count > 0)
                {
                    Folder currentFolder = folderQueue.Dequeue();
			        Log.WriteLine(LogLevel.Info, "searching", "Searching:{0}", currentFolder.Path);
                    int i = 0;
                    bool parent = false;
                    foreach (FolderInfo pathToSearch in folders)
                    {

                        string path = pathToSearch.Path;
                        // Exact, case-sensitive comparison of the requested path with the folder's
                        // path.
                        if (string.Compare(path, currentFolder.Path, false) == 0)
                        {
                            // A folder already collected is not added twice, which also stops a
                            // repeated visit from counting again.
                            if (!tempFolders.Contains(currentFolder))
                            {
                                currentFolder.Recursive = pathToSearch.Recursive;
                                tempFolders.Add(currentFolder);
                                currentFolder.ExportItems = true;
                                if (folders.ContainsByPath(currentFolder.Path))
                                    processedFolders.Add(currentFolder.Path);
                                // The walk ends early only once every remaining request has been
                                // matched; until then the loop keeps checking the other requests
                                // against this folder.
                                if (processedFolders.Count != folders.Count)
                                    continue;
                                isFound = true;
                                break;
                            }
                        }
                        // Marks the current folder as an ancestor of a request. Example: "/A/"
                        // trims to "/A" plus "/", so "/A/B/C" matches and the children of "/A" are
                        // queued, while "/AB" does not match.
                        if (path.StartsWith(currentFolder.Path.TrimEnd(new[] { '/' }) + "/"))
                        {
                            parent = true;
                        }
                    }
                    if (isFound)
                        break;
                    if (parent)
                    {
                        Log.WriteLine(LogLevel.Info, "searching", "Looking at the subfolders of '{0}'", currentFolder.Path);
                        // Subfolders are fetched only for ancestors of some requested path, which
                        // limits the walk to the branches that can contain a request.
                        Folder[] subFolders = exporter.GetSubFoldersLite(currentFolder);
                        Log.WriteLine(LogLevel.Info, "searching", "Getting {0} subfolders of {1}", subFolders.Length, currentFolder.Path);
                        for (i = 0; i < subFolders.Length; i++)
                        {
                            folderQueue.Enqueue(subFolders[i]);
                        }
                    }
                }
                if (isFound)
                    Log.WriteLine(LogLevel.Info, this, "Looks like all the folders has been found so far ids was specified, ");
            }
            catch
            {
                // Rethrown unchanged; callers decide how to report the failure.
                Log.WriteLine(LogLevel.Info, this, "");
                throw;
            }
            // Requests never found are simply absent; PerformExport detects them by comparing
            // counts.
            return tempFolders.ToArray();
            
        }
		#endregion

        #region Private Helpers
        /// <summary>
        /// Shortening Recurring function
        /// </summary>
        private void WriteToConsole(int verbose, string message)
        {
            // Prints only when Arguments.VerboseLevel is at least the given level; Arguments must
            // be non-null here. Example: VerboseLevel 2 shows the level-2 progress lines and error
            // entries but no messages, warnings or debug entries.
            if (this.Arguments.VerboseLevel < verbose)
                return;
            Console.WriteLine(message);
        }
        #endregion
    }
}
