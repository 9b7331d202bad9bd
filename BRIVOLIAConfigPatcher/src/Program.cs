using System;
using System.IO;
using Microsoft.Win32;
using System.Xml;

namespace _BRIVOLIAConfigPatcher
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\BRIVOLIA\BRIVOLIAPhone for Windows");

            string installPath = (string) key?.GetValue("Path");

            if (string.IsNullOrEmpty(installPath))
            {
                key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\BRIVOLIA\BRIVOLIAPhone for Windows");
                installPath = (string) key?.GetValue("Path");
            }

            if (string.IsNullOrEmpty(installPath))
            {
                installPath = @"C:\ProgramData\BRIVOLIAPhone for Windows\PhoneApp";
            }

            var userConfigPath = Path.Combine(installPath, "BRIVOLIAWin8Phone.user.config");
            if (File.Exists(userConfigPath))
            {
                var doc = new XmlDocument();
                doc.Load(userConfigPath);
                var node = doc.SelectSingleNode("//appSettings/add[@key='CRMPlugin']");
                
                string pluginvalue = node.Attributes["value"].Value;
                
                if (pluginvalue.Contains("BusylightPlugin") == false)
                {
                    pluginvalue += ",BusylightPlugin";
                    node.Attributes["value"].Value = pluginvalue;
                    doc.Save(userConfigPath);
                }
            }
        }
    }
}
