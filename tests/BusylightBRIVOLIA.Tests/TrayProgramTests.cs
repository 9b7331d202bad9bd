using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Busylight_BRIVOLIA.Tests
{
    /// <summary>
    /// The tray program as Program starts it, with the phone's folder healthy, so the health
    /// check at start shows no message box. Menu items are clicked as a user would.
    /// </summary>
    public class TrayProgramTests : TestBench, IDisposable
    {
        readonly string phoneFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly TraceListener log;
        frmBusylightMain form;

        public TrayProgramTests()
        {
            Directory.CreateDirectory(phoneFolder);
            File.WriteAllText(Path.Combine(phoneFolder, "BusylightPlugin.dll"), "");
            File.WriteAllText(Path.Combine(phoneFolder, "BusylightSDK.dll"), "");
            WritePhoneConfig("CrmPlugin,BusylightPlugin");
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\BRIVOLIA\BRIVOLIAPhone for Windows"))
                key.SetValue("Path", phoneFolder);
            log = new TextWriterTraceListener(Writer);
            Debug.Listeners.Add(log);
        }

        public void Dispose()
        {
            Debug.Listeners.Remove(log);
            if (form != null && !form.IsDisposed)
                form.Dispose();
        }

        void WritePhoneConfig(string plugins)
        {
            File.WriteAllText(Path.Combine(phoneFolder, "BRIVOLIAWin8Phone.user.config"),
                "<configuration><appSettings><add key=\"CRMPlugin\" value=\"" + plugins + "\" /></appSettings></configuration>");
        }

        /// <summary>
        /// Shows the form as Application.Run does and pumps its messages until the light stand-in
        /// has reported the light found and the light has been re-driven.
        /// </summary>
        void Start(string actualState)
        {
            if (actualState != null)
                Registry.SetStringValue("ActualBLState", actualState);
            form = new frmBusylightMain();
            form.Show();
            Pump(() => Light.Length > 0);
        }

        readonly List<string> printed = new List<string>();

        /// <summary>
        /// What the light stand-in has printed since the last click.
        /// </summary>
        string[] Light
        {
            get
            {
                printed.AddRange(Printed());
                return printed.Where(l => l.StartsWith("Busylight: ")).ToArray();
            }
        }

        static void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        T Field<T>(string name)
        {
            return (T)typeof(frmBusylightMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        ToolStripMenuItem Item(string name)
        {
            return Field<ToolStripMenuItem>(name);
        }

        void Click(string item)
        {
            printed.Clear();
            Printed();
            Item(item).PerformClick();
        }

        readonly List<Form> shown = new List<Form>();

        /// <summary>
        /// Clicks an item that opens a dialog; each dialog is read ("caption: control texts") and
        /// closed by its first button.
        /// </summary>
        List<string> ClickAndCloseDialogs(string item)
        {
            var dialogs = new List<string>();
            shown.Clear();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    shown.Add(dialog);
                    dialogs.Add(dialog.Text + ": " + string.Join(" | ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    Button button = dialog.Controls.OfType<Button>().FirstOrDefault();
                    if (button != null) button.PerformClick(); else dialog.Close();
                }
            };
            timer.Start();
            try { Click(item); }
            finally { timer.Dispose(); }
            return dialogs;
        }

        [Fact]
        public void StartShowsTheTrayIconChecksThePhoneAndRedrivesTheStoredState()
        {
            Start("Away");

            Assert.True(Field<NotifyIcon>("niMain").Visible);
            Assert.Equal("Busylight for BRIVOLIA Phone", Field<NotifyIcon>("niMain").Text);
            Assert.Contains(printed, l => l.Contains("Busylight config file OK"));
            Assert.Equal(new[] { "Busylight: Light 18,16,0 event=Presence/Away" }, Light);
        }

        [Fact]
        public void ARingtoneIsStoredCheckedAndPlayed()
        {
            Start("Available");

            Click("tsmiQuiet");

            Assert.Equal(2, Registry.GetDwordValue("SoundClip", 0));
            Assert.True(Item("tsmiQuiet").Checked);
            Assert.False(Item("tsmiOpenOffice").Checked);
            Assert.Equal(new[] { "Busylight: AlertAndReturn 100,0,0 clip=Quiet volume=75 event=Alert/Test",
                "Busylight: Light 0,50,0 event=Presence/Available" }, Light);
        }

        [Fact]
        public void AVolumeIsStoredCheckedAndPlayed()
        {
            // No clip is stored: the menu, the ring and the sound check all use the ring's clip.
            Registry.SetDwordValue("MaxRingingAlertLength", 32);
            Start("Ringing");
            Assert.Equal(new[] { "Busylight: Alert2 0,0,50 clip=KuandoTrain volume=75 length=255 event=Alert/Call Alert" }, Light);
            Assert.True(Item("tsmiKuandoTrain").Checked);

            Click("tsmiVol025");

            Assert.Equal(25, Registry.GetDwordValue("Volume", 0));
            Assert.True(Item("tsmiVol025").Checked);
            Assert.False(Item("tsmiVol075").Checked);
            Assert.Equal("Busylight: AlertAndReturn 100,0,0 clip=KuandoTrain volume=25 event=Alert/Test", Light[0]);
        }

        [Fact]
        public void MuteRingingIfAwayShowsTheStoredChoiceAndTogglesIt()
        {
            Registry.SetDwordValue("MuteOnAway", 1);
            Start(null);
            Assert.True(Item("tsmiMuteOnAway").Checked);

            Click("tsmiMuteOnAway");

            Assert.Equal(0, Registry.GetDwordValue("MuteOnAway", -1));
            Assert.False(Item("tsmiMuteOnAway").Checked);
        }

        [Fact]
        public void BusyInACallColourIsStoredAndChecked()
        {
            Start(null);
            Assert.True(Item("tsmiBiCPulse").Checked);

            Click("tsmiBICRed");

            Assert.Equal("Red", Registry.GetStringValue("BusyInACallColor", null));
            Assert.True(Item("tsmiBICRed").Checked);
            Assert.False(Item("tsmiBiCPulse").Checked);
        }

        [Fact]
        public void DoNotDisturbColourIsStoredCheckedAndShown()
        {
            Start("DoNotDisturb");

            Click("tsmiDnDRed");
            Assert.Equal(50, Registry.GetDwordValue("DoNotDisturb", "Red", -1));
            Assert.True(Item("tsmiDnDRed").Checked);
            Assert.Equal(new[] { "Busylight: Light 50,0,0 event=Presence/Do-Not-Disturb" }, Light);

            Click("tsmiDnDPurple");
            Assert.Equal(-1, Registry.GetDwordValue("DoNotDisturb", "Red", -1));
            Assert.True(Item("tsmiDnDPurple").Checked);
            Assert.False(Item("tsmiDnDRed").Checked);
            Assert.Equal(new[] { "Busylight: Light 40,1,60 event=Presence/Do-Not-Disturb" }, Light);
        }

        [Fact]
        public void BrightnessIsStoredCheckedAndShown()
        {
            Start("Available");
            Assert.True(Item("tsmiBrightnessNormal").Checked);

            Click("tsmiBrightnessHigh");

            Assert.Equal((int)BusylightBrigthness.High, Registry.GetDwordValue("DefaultBrightness", -1));
            Assert.True(Item("tsmiBrightnessHigh").Checked);
            Assert.False(Item("tsmiBrightnessNormal").Checked);
            Assert.Equal(new[] { "Busylight: Light 0,100,0 event=Presence/Available" }, Light);
        }

        [Fact]
        public void AboutShowsNameVersionAndLightAndCloses()
        {
            Start(null);

            List<string> dialogs = ClickAndCloseDialogs("tsmiAbout");

            string about = Assert.Single(dialogs);
            Assert.Contains("Busylight for BRIVOLIAPhone Release " + typeof(frmBusylightMain).Assembly.GetName().Version.ToString(3), about);
            Assert.Contains("Light: connected", about);
            Assert.Contains("Omega: no", about);
            Assert.Single(Application.OpenForms.Cast<Form>());
            Assert.True(Assert.Single(shown).IsDisposed);
        }

        [Fact]
        public void CheckConfigurationSaysHealthyWhenEveryCheckPasses()
        {
            Start(null);

            List<string> dialogs = ClickAndCloseDialogs("tsmi_Check3cx");

            Assert.StartsWith("Busylight for BRIVOLIA Phone:", Assert.Single(dialogs));
            Assert.Equal(3, printed.Concat(Printed()).Count(l => l.Contains("Busylight files OK") || l.Contains("config file found") || l.Contains("config file OK")));
        }

        [Fact]
        public void ResetLightMakesANewSdkObjectAndRedrivesTheLight()
        {
            Start("Away");
            Busylight.KuandoSDK before = Field<BusyLight>("busyLight").busylight;

            Click("tsmiResetLight");
            Pump(() => Light.Length == 2);

            Assert.NotSame(before, Field<BusyLight>("busyLight").busylight);
            Assert.Equal(new[] { "Busylight: Light 18,16,0 event=Presence/Away", "Busylight: Light 18,16,0 event=Presence/Away" }, Light);
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            Start(null);
            bool iconDisposed = false;
            Field<NotifyIcon>("niMain").Disposed += (sender, e) => iconDisposed = true;

            Click("tsmiExit");

            Assert.True(form.IsDisposed);
            Assert.True(iconDisposed);
            Assert.True(Field<ContextMenuStrip>("cmsMenu").IsDisposed);
        }

        [Fact]
        public void WithNoLightSoundColoursAndResetAreHidden()
        {
            Environment.SetEnvironmentVariable("BUSYLIGHT_DEVICE", "none");
            try
            {
                form = new frmBusylightMain();
            }
            finally
            {
                Environment.SetEnvironmentVariable("BUSYLIGHT_DEVICE", null);
            }

            Assert.False(Item("tsmiSound").Available);
            Assert.False(Item("tsmiColours").Available);
            Assert.False(Item("tsmiResetLight").Available);
            Assert.True(Item("tsmiAbout").Available);
        }

        [Fact]
        public void EachHealthCheckFailsOnItsOwnMissingPiece()
        {
            Assert.True(_BRIVOLIAHealth.DoesBusylightFilesExist());
            Assert.True(_BRIVOLIAHealth.DoesConfigExist());
            Assert.True(_BRIVOLIAHealth.IsConfigOK());

            File.Delete(Path.Combine(phoneFolder, "BusylightSDK.dll"));
            WritePhoneConfig("CrmPlugin");
            Assert.False(_BRIVOLIAHealth.DoesBusylightFilesExist());
            Assert.True(_BRIVOLIAHealth.DoesConfigExist());
            Assert.False(_BRIVOLIAHealth.IsConfigOK());

            File.Delete(Path.Combine(phoneFolder, "BRIVOLIAWin8Phone.user.config"));
            Assert.False(_BRIVOLIAHealth.DoesConfigExist());
            Assert.False(_BRIVOLIAHealth.IsConfigOK());
        }
    }
}
