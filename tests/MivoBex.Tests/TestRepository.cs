namespace MivoBex.Tests
{
    using System;
    using System.IO;

    /// <summary>
    /// A temporary repository directory for the folder plug-in, a destination and a settings file.
    /// </summary>
    public sealed class TestRepository : IDisposable
    {
        public TestRepository()
        {
            Root = Path.Combine(Path.GetTempPath(), "mivobex-" + Guid.NewGuid().ToString("N"));
            foreach (var folder in new[] { "Finance/2026/Q1", "Finance/2025", "HR/Staff", "Legal" })
            {
                Directory.CreateDirectory(Path.Combine(Root, "repo", folder));
            }
        }

        public string Root { get; }

        public string Repository => Path.Combine(Root, "repo");

        public string Destination => Path.Combine(Root, "dest");

        public string Store => Path.Combine(Destination, "FolderExporter", "EcmXmlStore.xml");

        public string File(string name) => Path.Combine(Root, name);

        /// <summary>
        /// Writes a settings file with the connection, the destination and the elements given.
        /// </summary>
        public string Settings(string elements, bool withDestination = true)
        {
            var path = File("settings.xml");
            System.IO.File.WriteAllText(path,
                "<Settings Server=\"" + Repository + "\" Username=\"anna\"><Password>secret</Password>" +
                (withDestination ? "<DestinationPath>" + Destination + "</DestinationPath>" : string.Empty) +
                elements + "</Settings>");
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
