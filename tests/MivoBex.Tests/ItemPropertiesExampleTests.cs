/*
 * Redirects the console while ItemPropertiesExample.Program.Main runs and compares the captured
 * text with the expected listing of two properties.
 */
namespace MivoBex.Tests
{
    using System;
    using System.IO;
    using Xunit;

    public class ItemPropertiesExampleTests
    {
        [Fact]
        public void ExamplePrintsTheTwoPropertiesItAdded()
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                ItemPropertiesExample.Program.Main();
            }
            finally
            {
                // Console.Out is restored in finally, so a Main that throws leaves no later test
                // writing into this StringWriter.
                Console.SetOut(console);
            }

            // "\r\n" is turned into "\n" first, so the comparison holds whatever line ending the
            // console writer used.
            Assert.Equal(
                "2 properties\nID 1: Invoice 2026-117 (Title)\nID 2: 42 (Page count)\n",
                output.ToString().Replace("\r\n", "\n"));
        }
    }
}
