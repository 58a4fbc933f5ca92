/*
 * Runs Program.Main end to end against a temporary folder repository and checks the files and mail
 * the run leaves behind. The cases are a settings export with /settings and /r, a settings file
 * naming an unknown folder, an /export of the global ACL, and a success notification caught by an
 * SMTP listener on a loopback port. Each test builds its own TestRepository, whose Dispose deletes
 * the whole tree afterwards.
 */
namespace MivoBex.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using System.Xml;
    using Xunit;

    public class CommandLineTests
    {
        /// <summary>
        /// One folder is named by path with recursive="true" and one with an id attribute. The
        /// first test expects the store to list /HR, then /Finance/2026 and its subfolder
        /// /Finance/2026/Q1, and not /Finance/2025, which lies outside /Finance/2026.
        /// </summary>
        private const string FoldersByPathAndId =
            "<Folders recursive=\"true\">/Finance/2026</Folders><Folders id=\"HR\">/HR</Folders>";

        [Fact]
        public void SettingsExportWritesStoreResultsAndReport()
        {
            using (var repository = new TestRepository())
            {
                var settings = repository.Settings(FoldersByPathAndId +
                    "<LogFolder>" + repository.File("logs") + "</LogFolder>" +
                    "<ExecutionReportFile>" + repository.File("report.txt") + "</ExecutionReportFile>");

                // /r names the results file, and the settings point the log folder and the
                // execution report into the repository root so the asserts below can read them.
                Program.Main(new[] { "/settings", settings, "/r", repository.File("results.xml") });

                var store = new XmlDocument();
                store.Load(repository.Store);
                Assert.Equal(new[] { "/HR", "/Finance/2026", "/Finance/2026/Q1" },
                    store.SelectNodes("//Folder/@Path").Cast<XmlNode>().Select(n => n.Value));
                var results = new XmlDocument();
                results.Load(repository.File("results.xml"));
                Assert.EndsWith("EcmXmlStore.xml", results.SelectSingleNode("/DataExportPath/Result").InnerText);
                // Exactly two report lines are expected to carry the EntryType[Message] marker.
                Assert.Equal(2, File.ReadAllLines(repository.File("report.txt")).Count(l => l.Contains("EntryType[Message]")));
                Assert.NotEmpty(Directory.GetFiles(repository.File("logs"), "Log_*.txt"));
            }
        }

        [Fact]
        public void MissingFolderCancelsTheExport()
        {
            using (var repository = new TestRepository())
            {
                // /Finance exists in the test repository and /Nowhere does not, and that one
                // unknown folder is enough for the test to expect neither a store nor a results
                // file.
                var settings = repository.Settings("<Folders>/Finance</Folders><Folders>/Nowhere</Folders>");

                Program.Main(new[] { "/settings", settings, "/r", repository.File("results.xml") });

                Assert.False(File.Exists(repository.Store));
                Assert.False(File.Exists(repository.File("results.xml")));
            }
        }

        [Fact]
        public void ExportWritesTheGlobalAcl()
        {
            using (var repository = new TestRepository())
            {
                // Legal is made read-only, so the ACL should mark it Writable false. The expected
                // list holds the repository's three top-level folders, Legal among them, although
                // the settings name only /Finance/2026 and /HR.
                File.SetAttributes(Path.Combine(repository.Repository, "Legal"), FileAttributes.ReadOnly);
                var acl = repository.File("acl.xml");

                // /export takes the settings file and the output path as the two arguments that
                // follow it.
                Program.Main(new[] { "/export", repository.Settings(FoldersByPathAndId), acl });

                var document = new XmlDocument();
                document.Load(acl);
                Assert.Equal(new[] { "/Finance:true", "/HR:true", "/Legal:false" },
                    document.SelectNodes("/GlobalAcl/Folder").Cast<XmlElement>()
                        .Select(e => e.GetAttribute("Path") + ":" + e.GetAttribute("Writable")));
            }
        }

        [Fact]
        public async Task SuccessMailListsTheFolders()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint and
            // written into the Notification settings.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // The listener is served on a worker task started before Main, so a connection
                // Main makes is accepted and answered while it runs.
                var received = Task.Run(() => ReceiveMail(listener));
                using (var repository = new TestRepository())
                {
                    var settings = repository.Settings("<Folders>/Finance/2026</Folders><Notification>" +
                        "<Email>ops@example.test</Email><SmtpSuccess>127.0.0.1</SmtpSuccess>" +
                        "<Port>" + ((IPEndPoint)listener.LocalEndpoint).Port + "</Port></Notification>");

                    Program.Main(new[] { "/settings", settings });
                }

                // WhenAny with a 30-second delay bounds the wait: if no session ends in time, the
                // delay task wins and Assert.Same fails instead of the test hanging.
                Assert.Same(received, await Task.WhenAny(received, Task.Delay(TimeSpan.FromSeconds(30))));
                var mail = await received;
                Assert.Contains("RCPT TO:<ops@example.test>", mail);
                Assert.Contains("Subject: ElreLor Success", mail);
                Assert.Contains("{/Finance/2026}", mail);
            }
            finally
            {
                // Stop in finally frees the port even when an assert fails, and a ReceiveMail
                // still waiting in AcceptTcpClient then ends with a SocketException.
                listener.Stop();
            }
        }

        /// <summary>
        /// Answers one SMTP session and gives what the client sent.
        /// </summary>
        private static string ReceiveMail(TcpListener listener)
        {
            // Every line the client sends is appended, commands and message body alike, so the
            // asserts can search for RCPT TO, the Subject header and the folder list in one
            // string.
            var sent = new StringBuilder();
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                // The 220 greeting goes first because an SMTP client waits for it before its first
                // command.
                writer.WriteLine("220 localhost");
                var inData = false;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    sent.AppendLine(line);
                    // Inside DATA no line gets a reply until the lone "." that ends the message,
                    // which is then accepted with 250.
                    if (inData)
                    {
                        if (line == ".")
                        {
                            inData = false;
                            writer.WriteLine("250 queued");
                        }
                    }
                    else if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                    {
                        inData = true;
                        writer.WriteLine("354 go on");
                    }
                    else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                    {
                        writer.WriteLine("221 bye");
                        // QUIT ends the loop and the collected text is returned. A client that
                        // closes without QUIT also ends the loop, since ReadLine then gives null.
                        break;
                    }
                    else
                    {
                        writer.WriteLine("250 ok");
                    }
                }
            }

            return sent.ToString();
        }
    }
}
