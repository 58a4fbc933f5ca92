/*
 * Reads and writes an XML document with an ExporterConfiguration root holding three strings: an
 * assembly file name, an exporter title and a type name. Load builds a new instance from a file
 * through XmlSerializer, and Save writes the current instance back. Load rethrows a missing file
 * or a serializer error as an InvalidOperationException that names the file, and returns null for
 * any other failure.
 */
namespace MivoBex
{
    #region Using

    using System;
    using System.IO;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// XmlSerializer maps each public field to a child element of this root, so renaming a field
    /// changes the XML element it reads and writes.
    /// </summary>
    [XmlRoot("ExporterConfiguration")]
    public class EcmExporterConfiguration
    {
        #region Public Members

        /// <summary>
        /// Program.Main passes these three fields, together with ExporterTitle, to the
        /// EcmExporterTool constructor.
        /// </summary>
        public string AssemblyFileName;

        public string ExporterTitle;

        public string TypeName;

        public static EcmExporterConfiguration Load(string fileName)
        {
            EcmExporterConfiguration configuration;

            var xs = new XmlSerializer(typeof(EcmExporterConfiguration));

            try
            {
                using (var sr = new StreamReader(fileName))
                {
                    configuration = (EcmExporterConfiguration)xs.Deserialize(sr);
                }
            }
            catch (FileNotFoundException fnfe)
            {
                throw new InvalidOperationException(
                    string.Format(
                        " The Configuration file '{0}' was not found.",
                        fileName),
                    fnfe);
            }
            catch (InvalidOperationException ioe)
            {
                // XmlSerializer reports malformed or mismatched XML as InvalidOperationException,
                // so this branch covers bad content rather than I/O.
                throw new InvalidOperationException(
                    string.Format(
                        " The Configuration file '{0}' is invalid.",
                        fileName),
                    ioe);
            }
            catch
            {
                // DirectoryNotFoundException and access errors end here, and Main treats the null
                // as a missing configuration.
                return null;
            }

            return configuration;
        }

        public void Save(string fileName)
        {
            var xs = new XmlSerializer(typeof(EcmExporterConfiguration));

            // StreamWriter replaces any existing file's contents.
            using (var sr = new StreamWriter(fileName))
            {
                xs.Serialize(sr, this);
            }
        }

        #endregion
    }
}
