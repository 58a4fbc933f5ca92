/*
 * Holds the settings for one export run as plain public fields: credentials, server, output and
 * log locations, the folder list, filters, email notification details and mode flags.
 * FolderInfoCollection adds lookups over its folder entries by Id or Path. A lookup ignores case
 * and returns the first match, or null if nothing matches. The Contains methods build on those
 * lookups.
 */
using System;
using System.Collections.Generic;
using Talnelio.Common.EcmExporter;

namespace MivoBex
{
    public class Arguments
    {
        public bool
            ShowUsage;

        public bool
            RunAsCommandLine;

        public string
            Username;

        public string
            Password;

        public string
            Server;
        public string
            ResultsFile;

        public string
            DestinationFolder;

        public FolderInfoCollection
            Folders;

        public PropertyValuePair[]
            Filters;

        public string
            LogFolder;

        public string
            ExecutionReportFile;

        public bool
            AutoDownloadItems;

        public bool
            Subfolders;

        /// <summary>
        /// Typed as object, so code that reads it must cast it to whatever type was stored.
        /// </summary>
        public object
            CustomOptions;

        public string ExportSpecData;
        public string pHWND;


        //If 0-default.
        public int
            VerboseLevel;

        //Indicates if we should run OringFilter.
        public bool
            OringFilter = false;
        public EmailNotification
           Notification;

       
        public bool
            ExportGlobalAcl = false;// Export GlobalAcl....

        // Configuraiton Mode...
        public bool
            ConfigurationMode = false;

        // Indicated if we are in a re-export mode...
        public bool IsReExport = false;

    }
    public class EmailNotification
    {
        public string
            FromEmail;

        public string
            ToEmail;

        public string
            Subject;

        public string
             SmtpServer;

        public int
            Port;

    }
    public class FolderInfo
    {
        public string
            Id;

        public string
            Path;

        public bool
            Recursive;
    }
    public class FolderInfoCollection : List<FolderInfo>
    {
        #region Methods

        /// <summary>
        /// Scans the list in order and compares with String.Compare with ignoreCase set to true, so
        /// "ABC" matches "abc". With duplicate Ids the first entry wins. A null folderId matches
        /// only an entry whose Id is also null, because String.Compare treats two nulls as equal.
        /// </summary>
        public FolderInfo FindById(string folderId)
        {
            foreach (FolderInfo folderInfo in this)
            {
                if (String.Compare(folderInfo.Id, folderId, true) == 0)
                {
                    return folderInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Same scan as FindById but on Path. Paths are not normalized, so a trailing separator or
        /// a different separator makes two paths differ.
        /// </summary>
        public FolderInfo FindByPath(string folderPath)
        {
            foreach (FolderInfo folderInfo in this)
            {
                if (String.Compare(folderInfo.Path, folderPath, true) == 0)
                {
                    return folderInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// True exactly when FindById finds an entry, so it follows the same case and null rules.
        /// </summary>
        public bool ContainsById(string folderId)
        {
            return (FindById(folderId) != null);
        }

        public bool ContainsByPath(string folderPath)
        {
            return (FindByPath(folderPath) != null);
        }

        #endregion
    }

}
