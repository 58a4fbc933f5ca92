namespace MivoBex.Tests
{
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using Xunit;

    public class WizardTests
    {
        /// <summary>
        /// Runs the exporter with no command line while a timer fills the wizard and presses a button.
        /// </summary>
        private static void RunWizard(TestRepository repository, string button)
        {
            var tool = new EcmExporterTool("Folder Exporter", "FolderExporter.dll", "FolderExporter.FolderEcmExporter",
                false, true, repository.File("results.xml"));
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Folder Exporter");
                    if (form == null)
                    {
                        return;
                    }

                    timer.Stop();
                    form.Controls["Connection"].Text = repository.Repository;
                    form.Controls["DestinationFolder"].Text = repository.Destination;
                    ((Button)form.Controls[button]).PerformClick();
                };
                timer.Start();
                tool.Export();
            }
        }

        [Fact]
        public void ExportFromTheWizardWritesTheStoreAndResults()
        {
            using (var repository = new TestRepository())
            {
                RunWizard(repository, "Export");

                var results = new XmlDocument();
                results.Load(repository.File("results.xml"));
                Assert.Equal(repository.Store, results.SelectSingleNode("/DataExportPath/Result").InnerText);
                var store = new XmlDocument();
                store.Load(repository.Store);
                Assert.Equal(3, store.SelectNodes("/EcmXmlStore/Folders/Folder").Count);
            }
        }

        [Fact]
        public void CancelWritesNoResults()
        {
            using (var repository = new TestRepository())
            {
                RunWizard(repository, "Cancel");

                Assert.False(File.Exists(repository.File("results.xml")));
                Assert.False(File.Exists(repository.Store));
            }
        }
    }
}
