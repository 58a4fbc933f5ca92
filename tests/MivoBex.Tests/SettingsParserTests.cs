/*
 * Parses /settings files through ArgumentsParser with the custom options parser of a folder
 * EcmExporterTool. It checks the errors for a missing settings file or destination, how filters
 * are read, and the date a modified-date filter ends up with.
 */
namespace MivoBex.Tests
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using Talnelio.Common.EcmExporter;
    using Xunit;

    public class SettingsParserTests
    {
        private static Arguments Parse(string settings)
        {
            var tool = new EcmExporterTool("Folder Exporter", "FolderExporter.dll", "FolderExporter.FolderEcmExporter", true, true);
            return ArgumentsParser.GetArguments(new[] { "/settings", settings }, tool.GetCustomOptionsParser());
        }

        [Fact]
        public void MissingSettingsFileOrDestinationIsAnError()
        {
            using (var repository = new TestRepository())
            {
                // A settings path that does not exist is expected to throw FileNotFoundException.
                // A file written without DestinationPath is expected to throw ApplicationException
                // carrying the OUTPUTDIRECTORYCONFIGURATIONMISSING resource text.
                Assert.Throws<FileNotFoundException>(() => Parse(repository.File("none.xml")));
                var exception = Assert.Throws<ApplicationException>(
                    () => Parse(repository.Settings("<Folders>/HR</Folders>", false)));
                Assert.Equal(MivoBex.Resources.OUTPUTDIRECTORYCONFIGURATIONMISSING, exception.Message);
            }
        }

        [Fact]
        public void FiltersSkipABadTypeAndSplitAnInList()
        {
            using (var repository = new TestRepository())
            {
                // The first filter's Type "Shape" is expected to be skipped, so Single sees only
                // the second. Its In value is split only at commas outside quotes, giving
                // "Invoice" and "Credit, Note" with the quotes dropped.
                var arguments = Parse(repository.Settings("<Folders>/HR</Folders>" +
                    "<Filters Id=\"doc_Pages\" Title=\"Pages\" Type=\"Shape\" Condition=\"Equal\"><Value>3</Value></Filters>" +
                    "<Filters Id=\"doc_Type\" Title=\"Type\" Type=\"String\" Condition=\"In\"><Value>Invoice,\"Credit, Note\"</Value></Filters>"));

                var inList = (FilterValue)Assert.Single(arguments.Filters).Value;
                Assert.Equal(ConditionOperator.In, inList.Condition);
                Assert.Equal(new object[] { "Invoice", "Credit, Note" }, inList.Values);
            }
        }

        [Fact]
        public void ModifiedDateFilterIsSetToTheServersDay()
        {
            using (var repository = new TestRepository())
            {
                // With an offset of -11 the Date filter's 2000-01-01 is expected to be replaced by
                // the server's current day, computed as UtcNow minus 11 hours; at 05:00 UTC on the
                // 10th that is the 9th.
                var arguments = Parse(repository.Settings("<Folders>/HR</Folders><ServerTimeZoneOffset>-11</ServerTimeZoneOffset>" +
                    "<Filters Id=\"sys_PropModified\" Title=\"DateTime\" Type=\"Date\" Condition=\"EqualsOrHigher\"><Value>2000-01-01</Value></Filters>"));

                var spec = new XmlDocument();
                // ExportSpecData holds the export spec as Base64 of UTF-8 XML, so it is decoded
                // before the filter value can be read.
                spec.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(arguments.ExportSpecData)));
                Assert.Equal(DateTime.UtcNow.AddHours(-11).ToString("yyyy-MM-dd"), spec.SelectSingleNode("//Filters/Value").InnerText);
            }
        }
    }
}
