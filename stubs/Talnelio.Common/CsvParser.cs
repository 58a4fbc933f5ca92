/*
 * STAND-IN for the CSV reader of the maker's shared library, which is not part of this project.
 * The parsing itself is done by the framework's TextFieldParser.
 */
namespace Talnelio.Common.CSV
{
    using System.Data;
    using System.IO;
    using Microsoft.VisualBasic.FileIO;

    public static class CsvParser
    {
        /// <summary>
        /// A row per line and a column per comma-separated field; quoted fields may hold commas.
        /// </summary>
        public static DataTable Parse(string text)
        {
            var table = new DataTable();
            using (var parser = new TextFieldParser(new StringReader(text)))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.HasFieldsEnclosedInQuotes = true;
                parser.SetDelimiters(",");
                while (!parser.EndOfData)
                {
                    var fields = parser.ReadFields();
                    while (table.Columns.Count < fields.Length)
                    {
                        table.Columns.Add();
                    }

                    table.Rows.Add(fields);
                }
            }

            return table;
        }
    }
}
