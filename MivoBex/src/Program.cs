/*
 * Starts an ECM exporter. It loads the exporter configuration from beside the executable, sets up
 * Windows Forms and logging, then runs EcmExporterTool with defaults when there are no
 * command-line arguments, or with parsed options that can change the log folder, results file,
 * parent window handle and re-export mode. Arguments are parsed twice: first without a custom
 * parser, so that WriteLog has a verbose level early, then with the tool's own parser. EndRun
 * sends an optional email summary after success or failure. Helpers seed log and test
 * configuration files from embedded resources when they are absent.
 */
namespace MivoBex
{
    #region Using

    using System;
    using System.IO;
    using System.Net.Mail;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    using Talnelio.Common;
    using Talnelio.Common.EcmExporter;
    using Talnelio.Common.License;
    using Talnelio.Common.MessageBoxes;
    using Talnelio.Common.ServiceClientManager;

    #endregion

    public class Program
    {
        #region Public Members

        /// <summary>
        /// Generic Entry Point for any implementation of a ECM exporter.
        /// </summary>
        /// <param name="argv">
        /// List of Command Line Parameters made available by Windows when the application starts
        /// </param>
        [STAThread]
        public static void Main(string[] argv)
        {
            // This is never assigned, so LicensingMessageBox in the catch block always receives
            // null details.
            LicensigServiceLicenseDetails licensigServiceDetails = null;
            string configurationFilePath = null;
            string licensingAddress = null;
            
            // This first parse runs outside the try, and the parsed value is what WriteLog and the
            // catch block see until the second parse at 162 replaces it.
            var arguments = ArgumentsParser.GetArguments(argv, null);

            try
            {
                // The context is disposed when the block ends, including when an exception leaves
                // it for the outer catch.
                using (new LogApplicationContext())
                {
                    // Load throws InvalidOperationException for a missing or invalid file, which
                    // goes to the outer catch, while a null result reaches the message box at 128.
                    var configuration = EcmExporterConfiguration.Load(
                        Path.Combine(Utils.GetExeFilePath(), Options.EcmTestConfigurationFile));

                    // Both Windows Forms calls must come before any window is created, because
                    // SetCompatibleTextRenderingDefault throws once one exists.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    Log.LoggingLevel = Utils.GetLogLevel();
                    Log.InitializeLog(Utils.GetExeFilePath() + "\\Logs");

                    // This runs after InitializeLog has pointed the log at the Logs folder, and it
                    // writes EcmTestLog.txt there only if the file is absent.
                    CopyLogFile();
                    CopyTestConfigFile();

                    if (configuration == null)
                    {
                        MessageBoxManager.Instance.Show(
                            null,
                            StringManager.ExporterConfigurationFileNotFoundDescription,
                            StringManager.ExporterConfigurationFileNotFoundTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    WriteLog(arguments, 2, "Exporter Configuration file found.");

                    // With no arguments, the exporter runs in default mode with re-export cleared.
                    if (argv.Length == 0)
                    {
                        Options.IsReExport = false;
                        var generic = new EcmExporterTool(configuration.ExporterTitle,configuration.AssemblyFileName,
                            configuration.TypeName, false, LicenseHelper.IsEvalVersion);
                        generic.Export();

                        // This second copy only writes if the Export run left no EcmTestLog.txt,
                        // because CopyLogFile never overwrites.
                        CopyLogFile();
                    }
                    else
                    {
                        var generic = new EcmExporterTool(configuration.ExporterTitle, configuration.AssemblyFileName,
                            configuration.TypeName, false, LicenseHelper.IsEvalVersion);
                        // The tool supplies its own options parser so the second parse also
                        // recognises exporter-specific switches.
                        var customOptionsParser = generic.GetCustomOptionsParser();

                        try
                        {
                            WriteLog(arguments, 2, "Processing command line options...");

                            Log.WriteLine(LogLevel.Out, ErrorIdentifiers.CommonError, "Command Line Parameters used: {0}", string.Join(" ", argv));

                            // If this throws, arguments still holds the first parse, and Main
                            // returns with no export and no email.
                            arguments = ArgumentsParser.GetArguments(argv, customOptionsParser);
                        }
                        catch (Exception ex)
                        {
                            WriteLog(arguments, 1, "Error processing Arguments specified on the command line:");
                            Log.WriteLine(ErrorIdentifiers.CommonError, "Exception: " + ex.Message, ex);
                            return;
                        }

                        // Both branches assign the flag, so it always reflects the current parse.
                        if (arguments.IsReExport)
                        {
                            Options.IsReExport = true;
                        }
                        else
                        {
                            Options.IsReExport = false;
                        }

                        if (arguments.ShowUsage)
                        {
                            ShowUsage(arguments);
                            // Returning here skips both the export and EndRun, so no notification
                            // is sent.
                            return;
                        }

                        // A failure to create or open this folder is only logged, and the export
                        // continues with the earlier log location.
                        if (!String.IsNullOrEmpty(arguments.LogFolder))
                        {
                            WriteLog(arguments, 2, "Initializing log...");
                            Log.WriteLine(LogLevel.Out, ErrorIdentifiers.CommonError, "Log File: {0}", arguments.LogFolder);
                            try
                            {
                                if (!Directory.Exists(arguments.LogFolder))
                                {
                                    Directory.CreateDirectory(arguments.LogFolder);
                                }

                                Log.InitializeLog(arguments.LogFolder);
                            }
                            catch (Exception)
                            {
                                WriteLog(arguments, 1, "Error processing reports folder.");
                                Log.WriteLine(ErrorIdentifiers.CommonError, "Error initializing the log folder.");
                            }
                        }

                        // This step runs after the LogFolder step, so when both are given its
                        // InitializeLog call comes last.
                        if (arguments.ConfigurationMode)
                        {
                            WriteLog(arguments, 2, "Attempting to copy log file to log directory.");
                            var logDirectory = Utils.GetExeFilePath() + "\\ConfigurationMode Logs";
                            Log.WriteLine(LogLevel.Out, ErrorIdentifiers.CommonError, "Log File: {0}", logDirectory);
                            try
                            {
                                if (!Directory.Exists(logDirectory))
                                {
                                    Directory.CreateDirectory(logDirectory);
                                }

                                Log.InitializeLog(logDirectory);
                            }
                            catch (Exception)
                            {
                                WriteLog(arguments, 1, "Error processing reports folder.");
                                Log.WriteLine(ErrorIdentifiers.CommonError, "Error initializing the log folder.");
                            }
                        }

                        if (!String.IsNullOrEmpty(arguments.ResultsFile))
                        {
                            generic.ResultsFile = arguments.ResultsFile;
                        }

                        // A null pHWND converts to 0, giving IntPtr.Zero, while a non-numeric
                        // value throws FormatException and reaches the outer catch.
                        generic.ParentHandle = (IntPtr)Convert.ToInt32(arguments.pHWND);
                        generic.Arguments = arguments;
                        generic.Export();
                    }

                    //send alert email if any
                    WriteLog(arguments, 1, "Exporter completed.");
                    // A success email is sent only when the arguments carry a Notification.
                    EndRun(arguments, true);
                }
            }
            catch (Exception ex)
            {
                // The catch shows the licensing dialog, then a plain error box unless running as
                // command line, then sends the failure email.
                WriteLog(arguments, 1, "Exception occurred while processing command line arguments. Execution is leaving!");

                Log.WriteLine(ErrorIdentifiers.CommonError, "Error: " + ex.Message, ex);
                // The licensing service address is read from the "Licensing" entry of the WCF
                // configuration file.
                configurationFilePath = Talnelio.Common.WCFHelper.GetConfigurationPath();
                licensingAddress =
                    Talnelio.Common.WCFHelper.GetAddressConfiguration("Licensing", configurationFilePath);
                var licensingMessageBox = new LicensingMessageBox(
                    licensigServiceDetails,
                    licensingAddress,
                    (ex.InnerException != null ? ex.InnerException.Message.ToString() : ex.Message));
                licensingMessageBox.ShowDialog();

                // A null check on arguments guards this branch, so the error box appears when
                // arguments is null.
                if (arguments == null || !arguments.RunAsCommandLine)
                {
                    MessageBoxManager.Instance.Show(
                        null, ex.Message, "Generic Exporter Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                EndRun(arguments, false);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds and sends a plain-text summary when arguments.Notification is set. Any exception,
        /// including a bad address or an SMTP failure, is reported only through WriteLog at verbose
        /// level 1.
        /// </summary>
        private static void EndRun(Arguments arguments, bool successful)
        {
            //Send email alert, if any.
            try
            {
                var email = arguments.Notification;
                if (email == null)
                {
                    return;
                }

                var smtpClient = new SmtpClient(email.SmtpServer);

                var mailMessage = new MailMessage { From = new MailAddress("ECMMigration@mailer.example") };
                // The list is split on ';' and empty entries are dropped, so "a@x;;b@x;" gives two
                // recipients. MailAddressCollection.Add also parses a comma-separated list inside
                // one entry.
                var emailAddresses = email.ToEmail.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (emailAddresses.Length >= 1)
                {
                    foreach (var address in emailAddresses)
                    {
                        mailMessage.To.Add(address);
                    }
                }
                else
                {
                    // An input such as ";;" yields no entries, and the method stops here without
                    // sending.
                    WriteLog(arguments, 1, "No email addresses supplied.");
                    return;
                }

                var status = string.Empty;
                
                StringBuilder emailBody = new StringBuilder();
                if (successful)
                {
                    status = "Success";
                    mailMessage.Subject = @"ElreLor Success";
                }
                else
                {
                    status = "Failure";
                    mailMessage.Subject = @"ElreLor FAILURE";
                }

                // The placeholders are {0} the folder list, {1} the destination, {2} the log
                // folder, {3} the execution report file and {4} the status.
                var message = "-----------------------------------------------------------------------\n" +
                              "ElreLor job has completed with the the following options:\n" +
                              "\tFolders:{0}\n" +
                              "\tDestination Folder: {1}\n" +
                              "\tLogs Folder: {2}\n" +
                              "\tExecution Report Folder: {3}\n\n" +
                              "This Export-job has completed with the status of:{4}.\n" +
                              "You can openthe Logs Folder" +
                              " or the Execution Report Folder for further details mentioned in these locations.\n" +
                              "\nThanks for using Talnelio UDT Exporter Utility.\n" +
                              "-----------------------------------------------------------------------";

                // Two folders A and B produce the lines "[", "\t{A},", "\t{B},", "]". These braces
                // are passed as a Format argument, so they are not read as placeholders.
                emailBody.AppendLine("[");
                foreach (FolderInfo folder in arguments.Folders)
                {
                    emailBody.AppendLine("\t{"+ folder.Path+"},");
                }
                emailBody.AppendLine("]");

                mailMessage.Body = string.Format(message, emailBody, arguments.DestinationFolder,
                    arguments.LogFolder, arguments.ExecutionReportFile, status);

                mailMessage.IsBodyHtml = false;

                // The port comes from the notification settings and must be set before Send.
                smtpClient.Port = email.Port;
                smtpClient.Send(mailMessage);
            }
            catch (Exception)
            {
                WriteLog(arguments, 1, "Failed sending alert email." );
            }
        }

        /// <summary>
        /// The usage text goes to the console only for command-line runs, and to a message box
        /// otherwise, including when argInfo is null.
        /// </summary>
        private static void ShowUsage(Arguments argInfo)
        {
            var builder = new StringBuilder();
            
            builder.AppendLine("\nAvailable Syntax:\n" +
                               "Talnelio.GenericExporter <options>\n");
            builder.AppendLine("Options:\n\n" +
                               "\t/ShowUsage: Show usage information");
            builder.AppendLine();
            builder.AppendLine("\t/c <ConfigurationFile>: Define configuration file\n" +
                               "\t/f <FolderName>: Define folder to export - folders paths can be found under Show Usage\n" +
                               "\t/e <FolderName>: Exclude the folder just defined with the /f switch\n" +
                               "\t/ef <EnumerationFile>: Load a file that has a whole enumeration needed for export\n" +
                               "\t/edd: Error detection depth. default 0");
            builder.AppendLine("\t/pHWND: parent window handle\n" +
                               "\t/d <DestinationFolder>: Destination folder\n" +
                               "\t/lf <LogsFolder>: Log folder\n" +
                               "\t/V <0/1/2>: Verbose level\n" +
                               "\t/talkative <0/1/2>: Talnelio talkative level\n" +
                               "\t/nfps: extract full path\n" +
                               "\t/ra : Run As Command-Line");
            builder.AppendLine("\t/smtpserver <smtp-server>: smtp-server to use for email alerts\n" +
                               "\t/port <port>: port to be used for smtp-service\n" +
                               "\t/toemail <email addresses>: email or list of ';' or ',' separated email addresses to send to");

            if (argInfo != null && argInfo.RunAsCommandLine)
            {
                Console.WriteLine(builder.ToString());
                return;
            }

            MessageBoxManager.Instance.Show(
                null, builder.ToString(), "Generic Exporter Command Line Arguments", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// A message prints only when VerboseLevel is at least level. At verbosity 1, level-1
        /// messages appear and level-2 messages do not.
        /// </summary>
        private static void WriteLog(Arguments arguments, int level, string message)
        {
            if (arguments.VerboseLevel >= level)
            {
                Console.WriteLine(message);
            }
        }

        private static void CopyLogFile()
        {
            // This is the same Logs folder that Main passes to Log.InitializeLog.
            CopyLogFile(Utils.GetExeFilePath() + "\\Logs");
        }

        /// <summary>
        /// The embedded resource "ElreLor.logconfig.txt" is written as EcmTestLog.txt only when
        /// that file is absent. All errors are swallowed, including a missing resource, where the
        /// null stream makes the StreamReader constructor throw.
        /// </summary>
        private static void CopyLogFile(string destinationFolder)
        {
            try
            {
                if (String.IsNullOrEmpty(destinationFolder))
                {
                    return;
                }

                var logFile = destinationFolder + @"\EcmTestLog.txt";
                if (!File.Exists(logFile))
                {
                    // This directory equals destinationFolder, and it is created first so that
                    // WriteAllText can create the file.
                    String destination = Path.GetDirectoryName(logFile);
                    if (!Directory.Exists(destination))
                    {
                        Directory.CreateDirectory(destination);
                    }

                    using (Stream s = typeof(Program).Assembly.GetManifestResourceStream(
                        "ElreLor.logconfig.txt"))
                    {
                        using (var sr = new StreamReader(s))
                        {
                            File.WriteAllText(logFile, sr.ReadToEnd());
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This follows the same write-if-absent pattern, seeding EcmTestConfig.txt beside the
        /// executable from "ElreLor.testconfig.txt", with every error ignored.
        /// </summary>
        private static void CopyTestConfigFile()
        {
            try
            {
                var configFile = Utils.GetExeFilePath() + "\\EcmTestConfig.txt";
                if (!File.Exists(configFile))
                {
                    var destination = Path.GetDirectoryName(configFile);
                    if (!Directory.Exists(destination))
                    {
                        Directory.CreateDirectory(destination);
                    }

                    using (Stream s = typeof(Program).Assembly.GetManifestResourceStream(
                        "ElreLor.testconfig.txt"))
                    {
                        using (var sr = new StreamReader(s))
                        {
                            File.WriteAllText(configFile, sr.ReadToEnd());
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
