/*
 * STAND-IN for the exporter types of the maker's shared library, which is not part of this
 * project: the filters (a property, a condition and its values), the folders to export, the
 * parameters of an export, and the custom options that a plug-in reads from the settings.
 */
namespace Talnelio.Common.EcmExporter
{
    using System.Xml;

    public enum PropertyType
    {
        String,
        Long,
        Number,
        Float,
        Boolean,
        Date
    }

    public enum ConditionOperator
    {
        Equals,
        NotEqual,
        Like,
        StartsWith,
        Contains,
        EqualsOrHigher,
        EqualsOrLower,
        Lower,
        Higher,
        In,
        NotIn
    }

    public class Property
    {
        public Property(string id, string title, PropertyType propertyType)
        {
            Id = id;
            Title = title;
            PropertyType = propertyType;
        }

        public string Id { get; }

        public string Title { get; }

        public PropertyType PropertyType { get; }
    }

    public class FilterValue
    {
        public FilterValue(ConditionOperator condition, object[] values)
        {
            Condition = condition;
            Values = values;
        }

        public ConditionOperator Condition { get; }

        public object[] Values { get; }
    }

    public class PropertyValuePair
    {
        public PropertyValuePair(Property property, object value)
        {
            Property = property;
            Value = value;
        }

        public Property Property { get; }

        public object Value { get; }
    }

    /// <summary>
    /// A folder of the repository; its Path has '/' before each name.
    /// </summary>
    public class Folder
    {
        public string Path { get; set; }

        public bool Recursive { get; set; }

        public bool ExportItems { get; set; }
    }

    public class ExportParams
    {
        public string Connection { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string DestinationFolder { get; set; }

        public Folder[] FoldersToExport { get; set; }

        public bool IsRecursive { get; set; }

        public PropertyValuePair[] Filters { get; set; }

        public bool OringFilter { get; set; }

        public object CustomParams { get; set; }
    }

    /// <summary>
    /// Reads a plug-in's own options from the settings' CustomOptions node.
    /// </summary>
    public interface ICustomOptionsParser
    {
        object GetCustomOptions(XmlNode customOptions);
    }

    public interface ICustomOptions
    {
        /// <summary>
        /// The options as the plug-in uses them, with any stored password decrypted.
        /// </summary>
        object GetPasswordDecryptedCustomOptions();
    }
}
