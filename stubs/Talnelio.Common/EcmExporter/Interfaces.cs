/*
 * STAND-IN for the plug-in interfaces of the maker's shared library, which is not part of this
 * project. An exporter plug-in implements IEcmXmlStoreExporter, and may implement the other two.
 */
namespace Talnelio.Common.EcmExporter.Interfaces
{
    using System.Collections.Generic;

    public interface IEcmXmlStoreExporter
    {
        /// <summary>
        /// The data source name; exports are written under a folder of that name.
        /// </summary>
        string Name { get; }

        bool IsConnected { get; }

        object CustomOptions { get; set; }

        string ExportSpecData { get; set; }

        void Init();

        void Connect(string server, string userName, string password, bool runAsCommandLine);

        void Close();

        Folder[] GetRootFolders();

        Folder[] GetSubFoldersLite(Folder folder);
    }

    public interface IFolderByIdResolver
    {
        /// <summary>
        /// The folder with that id, or null.
        /// </summary>
        Folder GetFolderById(string id, string path, List<Folder> foundFolders);
    }

    public interface ISecurityExporter
    {
        void ExportGlobalAcl(string fileName);
    }
}
