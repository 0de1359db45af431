/*
 * Runs the References program's entry point in-process with Console redirected and checks the
 * printed references and both PNG files.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// The program redirects Console, and libgdiplus draws no text on two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ProgramPrintsBothReferencesAndWritesBothPngs()
        {
            // Removing earlier files makes the Exists checks prove this run wrote them.
            File.Delete("output.png");
            File.Delete("output2.png");
            TextWriter consoleOut = Console.Out;
            TextReader consoleIn = Console.In;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // Empty input makes any console read end at once instead of waiting.
            Console.SetIn(new StringReader(""));
            try
            {
                Assembly.Load("References").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(consoleOut);
                Console.SetIn(consoleIn);
            }

            // The expiration year follows the current year, so the pattern builds next year's
            // digits and accepts any check digit.
            Assert.Matches("OXXO REFERENCE: 420050000001" + (DateTime.Today.Year + 1) + "06200050000\\d\\r?\\n", output.ToString());
            Assert.Contains("Clabe REFERENCE: 646005125500000019", output.ToString());
            Assert.True(File.Exists("output.png"));
            Assert.True(File.Exists("output2.png"));
        }
    }
}
