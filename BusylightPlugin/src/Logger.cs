/*
 * Prefixes each message with the plugin name and a 24-hour time before writing it to Debug output.
 */
using System;
using System.Diagnostics;

namespace Busylight_BRIVOLIA
{
    internal class Logger
    {
        public static void WriteLine(string message)
        {
            Debug.WriteLine($"Busylight BRIVOLIA Plugin ({DateTime.Now.ToString("HH:mm:ss")}): {message}");
        }
    }
}
