/*
 * STAND-IN for the export engine of the maker's shared library, which is not rebuilt here. It
 * writes, under <DestinationFolder>/<exporter name>/, an XML store that lists each folder to
 * export (with its subfolders, got from the plug-in, where the folder is recursive) and the
 * filters it was given, and reports each folder written or failed in its execution report.
 */
namespace Talnelio.Common.EcmExporter
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using Talnelio.Common.EcmExporter.Interfaces;
    using Talnelio.Common.ExecutionReport;

    public class GenericExporter
    {
        private readonly IEcmXmlStoreExporter _exporter;
        private int _foldersWritten;

        public GenericExporter(IEcmXmlStoreExporter exporter, bool autoDownloadItems, bool multiItems, long maxItems)
        {
            _exporter = exporter;
            ExecutionReport = new ExecutionReportLog();
        }

        public ExecutionReportLog ExecutionReport { get; }

        /// <summary>
        /// Writes the store and returns its file name.
        /// </summary>
        public string Export(ExportParams parameters)
        {
            var folder = Path.Combine(parameters.DestinationFolder, _exporter.Name);
            Directory.CreateDirectory(folder);
            var fileName = Path.Combine(folder, Constants.ResultFileName);

            var document = new XmlDocument();
            var store = document.CreateElement("EcmXmlStore");
            store.SetAttribute("DataSource", _exporter.Name);
            store.SetAttribute("Connection", parameters.Connection);
            document.AppendChild(store);

            var folders = document.CreateElement("Folders");
            store.AppendChild(folders);
            foreach (var exported in parameters.FoldersToExport)
            {
                try
                {
                    var element = FolderElement(document, exported);
                    element.SetAttribute("Recursive", XmlConvert.ToString(exported.Recursive));
                    if (exported.Recursive)
                    {
                        AppendSubFolders(element, exported);
                    }

                    folders.AppendChild(element);
                    _foldersWritten++;
                    ExecutionReport.Add(ExecutionReportEntryType.Message, "Folder " + exported.Path + " exported");
                }
                catch (Exception ex)
                {
                    ExecutionReport.Add(ExecutionReportEntryType.Error, "Folder " + exported.Path + " failed: " + ex.Message);
                }
            }

            var filters = document.CreateElement("Filters");
            filters.SetAttribute("Oring", XmlConvert.ToString(parameters.OringFilter));
            store.AppendChild(filters);
            foreach (var pair in parameters.Filters ?? new PropertyValuePair[0])
            {
                var filterValue = (FilterValue)pair.Value;
                var filter = document.CreateElement("Filter");
                filter.SetAttribute("Property", pair.Property.Id);
                filter.SetAttribute("Title", pair.Property.Title);
                filter.SetAttribute("Type", pair.Property.PropertyType.ToString());
                filter.SetAttribute("Condition", filterValue.Condition.ToString());
                foreach (var value in filterValue.Values)
                {
                    var valueElement = document.CreateElement("Value");
                    valueElement.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
                    filter.AppendChild(valueElement);
                }

                filters.AppendChild(filter);
            }

            document.Save(fileName);
            return fileName;
        }

        public void WriteDownloadSucceedItem()
        {
            Log.WriteLine(LogLevel.Info, this, "{0} folders written to the store", _foldersWritten);
        }

        public void PerformRaiseExporterFinished()
        {
            Log.WriteLine(LogLevel.Info, this, "Exporter {0} finished", _exporter.Name);
        }

        public void Terminate()
        {
            Log.WriteLine(LogLevel.Info, this, "Exporter {0} terminated", _exporter.Name);
        }

        private static XmlElement FolderElement(XmlDocument document, Folder folder)
        {
            var element = document.CreateElement("Folder");
            element.SetAttribute("Path", folder.Path);
            return element;
        }

        private void AppendSubFolders(XmlElement parent, Folder folder)
        {
            foreach (var subFolder in _exporter.GetSubFoldersLite(folder))
            {
                var element = FolderElement(parent.OwnerDocument, subFolder);
                parent.AppendChild(element);
                AppendSubFolders(element, subFolder);
            }
        }
    }
}
