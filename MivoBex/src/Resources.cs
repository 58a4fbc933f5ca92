/*
 * Gathers the fixed English texts that the command-line settings parser reports, one public
 * constant per problem it finds in the settings file. Because they are const, each value is copied
 * into any assembly that uses it when that assembly is compiled, so a changed text reaches other
 * assemblies only after they are rebuilt.
 */
namespace MivoBex
{
    /// <summary>
    /// The messages of the command-line settings parser.
    /// </summary>
    public static class Resources
    {
        public const string EXPLICITCONFIGFILENOTEXIST = "The settings file was not found.";

        public const string INVALIDDESTINATIONFOLDERVALUE = "The settings file names no destination folder.";

        public const string INVALIDEXPORTDIRECTORIESVALUE = "The settings file names no valid folders to export.";

        public const string OUTPUTDIRECTORYCONFIGURATIONMISSING = "The destination folder or the notification of the settings file is invalid.";

        /// <summary>
        /// This is the only text here with a format item, {0}, so it needs string.Format. For
        /// example, string.Format(INVALIDFILTERTYPEEXCEPTION, "Size") gives "The filter type 'Size'
        /// is invalid; the filter is skipped."
        /// </summary>
        public const string INVALIDFILTERTYPEEXCEPTION = "The filter type '{0}' is invalid; the filter is skipped.";

        public const string INVALIDORINGFILTERSEXCEPTION = "The OringFilters value of the settings file is invalid.";

        public const string INVALIDLOGFOLDERSEXCEPTION = "The log folder of the settings file is invalid.";

        public const string INVALIDEXECUTIONREPORTFILESEXCEPTION = "The execution report file of the settings file is invalid.";

        public const string INVALIDCUSTOMOPTIONSEXCEPTION = "The connection or custom options of the settings file are invalid.";

        public const string COULDNOTADJUSTDATES = "The dates of the filters could not be adjusted.";
    }
}
