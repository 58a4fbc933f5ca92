/*
 * STAND-IN plug-in options: the settings' <CustomOptions> children, by element name. The
 * stand-in stores no encrypted password, so the decrypted options are the options themselves.
 */
namespace FolderExporter
{
    using System.Collections.Generic;
    using System.Xml;
    using Talnelio.Common.EcmExporter;

    public class FolderCustomOptions : ICustomOptions
    {
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

        public object GetPasswordDecryptedCustomOptions()
        {
            return this;
        }
    }

    public class FolderCustomOptionsParser : ICustomOptionsParser
    {
        public object GetCustomOptions(XmlNode customOptions)
        {
            var options = new FolderCustomOptions();
            foreach (XmlNode child in customOptions.ChildNodes)
            {
                if (child is XmlElement)
                {
                    options.Values[child.Name] = child.InnerText;
                }
            }

            return options;
        }
    }
}
