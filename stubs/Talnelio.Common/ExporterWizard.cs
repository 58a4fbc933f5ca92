/*
 * STAND-IN for the exporter wizard of the maker's shared library, which is not rebuilt here: one
 * modal form with the connection, the user name, the password and the destination folder, and
 * Export and Cancel buttons. Export connects the plug-in when it is not connected and exports the
 * folders to export, or the repository's root folders with their subfolders, through
 * GenericExporter; a failure is shown in the form.
 */
namespace Talnelio.Common.EcmExporterWizard
{
    using System;
    using System.Windows.Forms;
    using Talnelio.Common.EcmExporter;
    using Talnelio.Common.EcmExporter.Interfaces;
    using Talnelio.Common.Windows.Wizard;

    public class ExporterWizard
    {
        private readonly IEcmXmlStoreExporter _exporter;
        private readonly bool _multiItems;
        private readonly bool _configurationMode;
        private WizardForm _form;

        public ExporterWizard(IEcmXmlStoreExporter exporter, bool multiItems, bool configurationMode)
        {
            _exporter = exporter;
            _multiItems = multiItems;
            _configurationMode = configurationMode;
            Parameters = new ExportParams();
        }

        public ExportParams Parameters { get; }

        public string Title { get; set; }

        public bool AutoDownloadItems { get; set; }

        public bool ExporterSucceeded { get; private set; }

        public bool Canceled { get; private set; }

        public bool Finished { get; private set; }

        public string XMLFileName { get; private set; }

        public void RunWizard(IntPtr parent)
        {
            _form = new WizardForm(_configurationMode ? Title + " (Configuration Mode)" : Title, Parameters);
            _form.ExportClicked += (sender, e) => Export();
            Canceled = _form.ShowDialog(Control.FromHandle(parent)) != DialogResult.OK;
        }

        public void Terminate()
        {
            if (_form != null)
            {
                _form.Dispose();
                _form = null;
            }
        }

        private void Export()
        {
            try
            {
                _form.ReadParameters(Parameters);
                if (!_exporter.IsConnected)
                {
                    _exporter.Init();
                    _exporter.Connect(Parameters.Connection, Parameters.UserName, Parameters.Password, false);
                    if (!_exporter.IsConnected)
                    {
                        throw new InvalidOperationException("Cannot connect to " + Parameters.Connection);
                    }
                }

                if (Parameters.FoldersToExport == null || Parameters.FoldersToExport.Length == 0)
                {
                    Parameters.FoldersToExport = _exporter.GetRootFolders();
                    foreach (var folder in Parameters.FoldersToExport)
                    {
                        folder.Recursive = true;
                        folder.ExportItems = true;
                    }
                }

                var genericExporter = new GenericExporter(_exporter, AutoDownloadItems, _multiItems, long.MaxValue);
                XMLFileName = genericExporter.Export(Parameters);
                genericExporter.Terminate();
                Finished = true;
                ExporterSucceeded = true;
                _form.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.WriteLine(this, "Export failed", ex);
                _form.ShowError(ex.Message);
            }
        }
    }
}
