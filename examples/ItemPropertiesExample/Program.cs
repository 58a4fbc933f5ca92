namespace ItemPropertiesExample
{
    using System;
    using DSITEMENUMLib;

    /// <summary>
    /// Does what a caller of DSITEMENUMLib does with an item's property collection: adds two
    /// properties, then reads them back through the interfaces. The collection comes from the
    /// stand-in under stubs/, since the native COM server is not here.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            IItemProperties properties = new ItemProperties.ItemProperties();

            properties.Add(1, "Invoice 2026-117", "Title");
            properties.Add(2, 42, "Page count");

            Console.WriteLine("{0} properties", properties.count);
            for (var i = 0; i < properties.count; i++)
            {
                IItemProperty property = properties[i];
                Console.WriteLine("ID {0}: {1} ({2})", property.ID, property.value, property.DisplayName);
            }
        }
    }
}
