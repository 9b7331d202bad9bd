/*
 * Checks that the phone client is set up to load the Busylight plugin. The install folder is read
 * from the registry, machine-wide first, then per-user, then a fixed default. The config file path
 * and the DLL checks are built on that folder. Is3CXHealthy runs the three checks in turn, shows a
 * message box for each failure, logs each success and reports whether all of them passed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using System.Xml;

namespace Busylight_BRIVOLIA
{
    class _BRIVOLIAHealth
    {
        static string Get3CXPath()
        {
            RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\BRIVOLIA\BRIVOLIAPhone for Windows");
            // A missing key and a missing Path value both give null, which sends the lookup on to
            // the next source.
            string path = key != null ? (string)key.GetValue("Path") : null;
            key?.Dispose();

            if (string.IsNullOrEmpty(path))
            {
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\BRIVOLIA\BRIVOLIAPhone for Windows");
                path = key != null ? (string)key.GetValue("Path") : null;
                key?.Dispose();
            }
            if(string.IsNullOrEmpty(path))
            {
                // Used only when neither registry hive gives a non-empty path.
                path = @"C:\ProgramData\BRIVOLIAPhone for Windows\PhoneApp";
            }

            return path;
        }

        static string Get3cxConfig()
        {
            return Path.Combine(Get3CXPath(), @"BRIVOLIAWin8Phone.user.config");
        }

        internal static bool DoesConfigExist()
        {
            return System.IO.File.Exists(Get3cxConfig());
        }

        internal static bool DoesBusylightFilesExist()
        {
            bool files_found = true;


            // Both DLLs must be present, so either one missing gives false.
            if (!System.IO.File.Exists(Path.Combine(Get3CXPath(), "BusylightPlugin.dll"))) files_found = false;
            if (!System.IO.File.Exists(Path.Combine(Get3CXPath(), "BusylightSDK.dll"))) files_found = false;


            return files_found;
        }

        internal static bool IsConfigOK()
        {
            
            if (System.IO.File.Exists(Get3cxConfig())){
                XmlDocument doc = new XmlDocument();
                // Load throws on malformed XML, and nothing here catches it, so the exception
                // reaches the caller.
                doc.Load(Get3cxConfig());

                // Matches an add element with key CRMPlugin under appSettings anywhere in the
                // document, and uses only the first match.
                XmlNode node = doc.SelectSingleNode("//appSettings/add[@key='CRMPlugin']");
                if (node == null || node.Attributes == null || node.Attributes["value"] == null) return false;
                string plugin_path = node.Attributes["value"].Value;
                // Case-sensitive substring test: a value such as a path ending in
                // BusylightPlugin.dll passes, and any other plugin value fails.
                return plugin_path.Contains("BusylightPlugin");

            }

            return false;
        }



        internal static bool Is3CXHealthy()
        {

            bool all_OK = true;

            if (!DoesBusylightFilesExist())
            {
                all_OK = false;
                System.Windows.Forms.MessageBox.Show("Busylight files missing in BRIVOLIA folder (" + Get3CXPath() + ")", "Busylight for BRIVOLIA Phone", MessageBoxButtons.OK);
            }
            else
            {
                Logger.WriteLine("Busylight files OK in BRIVOLIA folder (" + Get3CXPath() + ")");
            }
            
            if (!DoesConfigExist())
            {
                all_OK = false;
                System.Windows.Forms.MessageBox.Show("BRIVOLIA config file not found (" + Get3cxConfig() + ")", "Busylight for BRIVOLIA Phone", MessageBoxButtons.OK);
            }
            else
            {
                Logger.WriteLine("Busylight config file found (" + Get3cxConfig() + ")");
            }
            
            // This runs even when the config file is missing, so that case shows two messages.
            if (!IsConfigOK())
            {
                all_OK = false;
                System.Windows.Forms.MessageBox.Show("BRIVOLIA config file does not contain Busylight entry (" + Get3cxConfig() + ")", "Busylight for BRIVOLIA Phone", MessageBoxButtons.OK);
            }
            else
            {
                Logger.WriteLine("Busylight config file OK (" + Get3cxConfig() + ")");
            }
            

            return all_OK;
        }
    }
}
