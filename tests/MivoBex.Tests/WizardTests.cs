/*
 * Drives the exporter's UI export with no command line. A WinForms timer polls
 * Application.OpenForms while tool.Export runs and hands the first matching window to an action,
 * which either fills the wizard and presses a button or reads and closes an error box. The tests
 * cover a missing plug-in, an export from the wizard and a cancel.
 */
namespace MivoBex.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using Xunit;

    public class WizardTests
    {
        /// <summary>
        /// Runs the exporter's UI export while a timer hands the first window titled as given (any window
        /// when no title is given) to an action.
        /// </summary>
        private static void ExportWithWindow(EcmExporterTool tool, string title, Action<Form> act)
        {
            // This is the Windows Forms timer, whose Tick runs on the UI thread's message loop. It
            // fires only while Export is pumping messages, for example with a dialog open, and the
            // action can then touch the form directly.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => title == null || f.Text == title);
                    if (form == null)
                    {
                        return;
                    }

                    // The timer stops before the action runs, so a window still open afterwards,
                    // or the next one shown, is not handled a second time.
                    timer.Stop();
                    act(form);
                };
                timer.Start();
                // The using block disposes the timer once Export returns, whether or not a window
                // was ever found.
                tool.Export();
            }
        }

        /// <summary>
        /// Runs the exporter with no command line while the wizard is filled and a button pressed.
        /// </summary>
        private static void RunWizard(TestRepository repository, string button)
        {
            var tool = new EcmExporterTool("Folder Exporter", "FolderExporter.dll", "FolderExporter.FolderEcmExporter",
                false, true, repository.File("results.xml"));
            ExportWithWindow(tool, "Folder Exporter", form =>
            {
                // Fields are found by Name: Connection and DestinationFolder match the names the
                // stub gives its text boxes, and button is "Export" or "Cancel".
                form.Controls["Connection"].Text = repository.Repository;
                form.Controls["DestinationFolder"].Text = repository.Destination;
                ((Button)form.Controls[button]).PerformClick();
            });
        }

        [Fact]
        public void MissingPlugInShowsAnErrorBoxTitledWithAOneWordExporterTitle()
        {
            string caption = null;
            // Missing.dll does not exist and no title is given, so the first open window is taken.
            // Its caption is expected to be the one-word exporter title followed by " Error".
            ExportWithWindow(new EcmExporterTool("FolderExporter", "Missing.dll", "FolderExporter.FolderEcmExporter", false, true),
                null, box =>
                {
                    caption = box.Text;
                    box.Close();
                });

            Assert.Equal("FolderExporter Error", caption);
        }

        [Fact]
        public void ExportFromTheWizardWritesTheStoreAndResults()
        {
            using (var repository = new TestRepository())
            {
                RunWizard(repository, "Export");

                var results = new XmlDocument();
                results.Load(repository.File("results.xml"));
                // The results path comes from the tool's last constructor argument, and its Result
                // is expected to equal the store path exactly.
                Assert.Equal(repository.Store, results.SelectSingleNode("/DataExportPath/Result").InnerText);
                var store = new XmlDocument();
                store.Load(repository.Store);
                // The wizard names no folders, yet the store is expected to hold three Folder
                // elements.
                Assert.Equal(3, store.SelectNodes("/EcmXmlStore/Folders/Folder").Count);
            }
        }

        [Fact]
        public void CancelWritesNoResults()
        {
            using (var repository = new TestRepository())
            {
                // Pressing Cancel is expected to leave neither a results file nor a store.
                RunWizard(repository, "Cancel");

                Assert.False(File.Exists(repository.File("results.xml")));
                Assert.False(File.Exists(repository.Store));
            }
        }
    }
}
