/*
 * Checks that an exporter configuration reads back the same values after a Save and a Load, and
 * that loading a missing file throws InvalidOperationException wrapping a FileNotFoundException.
 * It also checks how ArgumentsParser maps a mixed set of switches onto the fields of Arguments.
 */
namespace MivoBex.Tests
{
    using System;
    using System.IO;
    using Xunit;

    public class ConfigurationAndSwitchTests
    {
        [Fact]
        public void ConfigurationSavedIsLoadedBack()
        {
            using (var repository = new TestRepository())
            {
                var file = repository.File("configuration.xml");
                new EcmExporterConfiguration
                {
                    AssemblyFileName = "FolderExporter.dll",
                    ExporterTitle = "Folder Exporter",
                    TypeName = "FolderExporter.FolderEcmExporter"
                }.Save(file);

                // Load is static and builds a new object from the file, so the asserts compare
                // values read from disk, not the saved instance.
                var loaded = EcmExporterConfiguration.Load(file);

                Assert.Equal("FolderExporter.dll", loaded.AssemblyFileName);
                Assert.Equal("Folder Exporter", loaded.ExporterTitle);
                Assert.Equal("FolderExporter.FolderEcmExporter", loaded.TypeName);
            }
        }

        [Fact]
        public void LoadingAMissingConfigurationThrowsWithTheFileNotFound()
        {
            var exception = Assert.Throws<InvalidOperationException>(
                () => EcmExporterConfiguration.Load(Path.Combine(Path.GetTempPath(), "no-such-configuration.xml")));

            Assert.IsType<FileNotFoundException>(exception.InnerException);
        }

        [Fact]
        public void SwitchesSetTheirFields()
        {
            // Both "/" and "-" prefixes are mixed and no custom options parser is given. /v, /r
            // and -p each take the next argument, and /v gives the number 3 while -p keeps the
            // string "5".
            var arguments = ArgumentsParser.GetArguments(
                new[] { "/v", "3", "/r", "out.xml", "-p", "5", "-reexport", "/c", "/?" }, null);

            Assert.Equal(3, arguments.VerboseLevel);
            Assert.Equal("out.xml", arguments.ResultsFile);
            Assert.Equal("5", arguments.pHWND);
            Assert.True(arguments.IsReExport);
            Assert.True(arguments.ConfigurationMode);
            Assert.True(arguments.ShowUsage);
            Assert.False(arguments.RunAsCommandLine);
        }
    }
}
