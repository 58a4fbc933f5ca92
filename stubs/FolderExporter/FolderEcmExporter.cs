/*
 * STAND-IN exporter plug-in: no ECM system can be had here, so the repository is a local
 * directory, the server that Connect is given. Each subdirectory is a folder whose path is '/'
 * plus its path under that directory, and whose id is that path without the leading '/'.
 */
namespace FolderExporter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using Talnelio.Common.EcmExporter;
    using Talnelio.Common.EcmExporter.Interfaces;

    public class FolderEcmExporter : IEcmXmlStoreExporter, IFolderByIdResolver, ISecurityExporter
    {
        private string _root;

        public string Name
        {
            get { return "FolderExporter"; }
        }

        public bool IsConnected { get; private set; }

        public object CustomOptions { get; set; }

        public string ExportSpecData { get; set; }

        public void Init()
        {
            Close();
        }

        public void Connect(string server, string userName, string password, bool runAsCommandLine)
        {
            IsConnected = !string.IsNullOrEmpty(server) && Directory.Exists(server);
            _root = IsConnected ? Path.GetFullPath(server).TrimEnd(Path.DirectorySeparatorChar) : null;
        }

        public void Close()
        {
            IsConnected = false;
            _root = null;
        }

        public Folder[] GetRootFolders()
        {
            return SubFolders(_root);
        }

        public Folder[] GetSubFoldersLite(Folder folder)
        {
            return SubFolders(DirectoryOf(folder.Path));
        }

        public Folder GetFolderById(string id, string path, List<Folder> foundFolders)
        {
            if (string.IsNullOrEmpty(id) || !Directory.Exists(DirectoryOf(id)))
            {
                return null;
            }

            return new Folder { Path = "/" + id.Trim('/') };
        }

        /// <summary>
        /// Writes one Folder entry per root folder: its path and whether it may be written.
        /// </summary>
        public void ExportGlobalAcl(string fileName)
        {
            var document = new XmlDocument();
            var acl = document.CreateElement("GlobalAcl");
            document.AppendChild(acl);
            foreach (var folder in GetRootFolders())
            {
                var attributes = File.GetAttributes(DirectoryOf(folder.Path));
                var entry = document.CreateElement("Folder");
                entry.SetAttribute("Path", folder.Path);
                entry.SetAttribute("Writable", XmlConvert.ToString((attributes & FileAttributes.ReadOnly) == 0));
                acl.AppendChild(entry);
            }

            document.Save(fileName);
        }

        private string DirectoryOf(string folderPath)
        {
            return Path.Combine(_root, folderPath.Trim('/').Replace('/', Path.DirectorySeparatorChar));
        }

        private Folder[] SubFolders(string directory)
        {
            return Directory.GetDirectories(directory)
                .OrderBy(d => d, StringComparer.Ordinal)
                .Select(d => new Folder { Path = "/" + d.Substring(_root.Length + 1).Replace(Path.DirectorySeparatorChar, '/') })
                .ToArray();
        }
    }
}
