using System;
using System.Configuration;

namespace Busylight_BRIVOLIA
{
    /// <summary>
    /// Settings shared by the tray program and the plug-in, kept in the current user's registry
    /// under one key, a section being a subkey. A value in the running program's appSettings
    /// (key "name", or "section.name") wins over the registry and is reported as fixed.
    /// </summary>
    internal static class Registry
    {
        internal const string ProductKey = @"SOFTWARE\BRIVOLIA\Busylight";

        static string KeyOf(string section)
        {
            return section == null ? ProductKey : ProductKey + @"\" + section;
        }

        static object Read(string section, string name, out bool fromAppSettings)
        {
            string setting = ConfigurationManager.AppSettings[section == null ? name : section + "." + name];
            fromAppSettings = setting != null;
            if (fromAppSettings)
                return setting;
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyOf(section)))
                return key?.GetValue(name);
        }

        static void Write(string section, string name, object value)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyOf(section)))
                key.SetValue(name, value);
        }

        internal static int GetDwordValue(string name, int defaultValue)
        {
            return GetDwordValue(null, name, defaultValue, out bool fromAppSettings);
        }

        internal static int GetDwordValue(string name, int defaultValue, out bool fromAppSettings)
        {
            return GetDwordValue(null, name, defaultValue, out fromAppSettings);
        }

        internal static int GetDwordValue(string section, string name, int defaultValue)
        {
            return GetDwordValue(section, name, defaultValue, out bool fromAppSettings);
        }

        internal static int GetDwordValue(string section, string name, int defaultValue, out bool fromAppSettings)
        {
            object value = Read(section, name, out fromAppSettings);
            return value == null ? defaultValue : Convert.ToInt32(value);
        }

        internal static string GetStringValue(string name, string defaultValue)
        {
            return GetStringValue(name, defaultValue, out bool fromAppSettings);
        }

        internal static string GetStringValue(string name, string defaultValue, out bool fromAppSettings)
        {
            return (string)Read(null, name, out fromAppSettings) ?? defaultValue;
        }

        internal static void SetDwordValue(string name, int value)
        {
            Write(null, name, value);
        }

        internal static void SetDwordValue(string section, string name, int value)
        {
            Write(section, name, value);
        }

        internal static void SetStringValue(string name, string value)
        {
            Write(null, name, value);
        }

        internal static void DeleteValue(string section, string name)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyOf(section), true))
                key?.DeleteValue(name, false);
        }

        /// <summary>
        /// The name of the operating system, for the start-up log line.
        /// </summary>
        internal static string WindowsVersion()
        {
            return Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", null) as string
                ?? Environment.OSVersion.VersionString;
        }
    }
}
