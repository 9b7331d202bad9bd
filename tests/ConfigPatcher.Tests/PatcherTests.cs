using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace _BRIVOLIAConfigPatcher.Tests
{
    public class PatcherTests
    {
        [Fact]
        public void AddsBusylightPluginToTheUserConfigOnce()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string config = Path.Combine(folder, "BRIVOLIAWin8Phone.user.config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"CRMPlugin\" value=\"CrmPlugin\" /></appSettings></configuration>");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\BRIVOLIA\BRIVOLIAPhone for Windows"))
                key.SetValue("Path", folder);
            MethodInfo main = Assembly.Load("BRIVOLIAConfigPatcher").EntryPoint;

            main.Invoke(null, null);
            var doc = new XmlDocument();
            doc.Load(config);
            Assert.Equal("CrmPlugin,BusylightPlugin", doc.SelectSingleNode("//appSettings/add[@key='CRMPlugin']/@value").Value);

            string patched = File.ReadAllText(config);
            main.Invoke(null, null);
            Assert.Equal(patched, File.ReadAllText(config));
        }
    }
}
