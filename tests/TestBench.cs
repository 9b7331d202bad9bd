using System;
using System.IO;
using System.Linq;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Busylight_BRIVOLIA.Tests
{
    /// <summary>
    /// Each test starts from an empty settings key and reads what the light stand-in prints
    /// from then on.
    /// </summary>
    public abstract class TestBench
    {
        readonly StringWriter output = new StringWriter();
        protected readonly TextWriter Writer;

        protected TestBench()
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(Registry.ProductKey, false);
            Writer = TextWriter.Synchronized(output);
            Console.SetOut(Writer);
        }

        /// <summary>
        /// The lines printed since the last call.
        /// </summary>
        protected string[] Printed()
        {
            lock (Writer)
            {
                string[] lines = output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
                output.GetStringBuilder().Clear();
                return lines;
            }
        }
    }
}
