using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using PhoneStandIn;
using Xunit;

namespace Busylight_BRIVOLIA.Tests
{
    /// <summary>
    /// The plug-in as the phone loads it: Loader gets the phone stand-in's handler, and each
    /// command raises the phone's event. The tray program's default brightness here is Normal.
    /// </summary>
    public class PluginTests : TestBench
    {
        // Kept so that no replaced plug-in instance is finalized, which turns the light off, while
        // later tests run.
        static readonly List<PhoneCallHandler> phones = new List<PhoneCallHandler>();

        readonly PhoneCallHandler phone = new PhoneCallHandler();

        static readonly BusyLight light = (BusyLight)typeof(BusylightPlugin).GetField("busylight", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        // The light stand-in reports the light found half a second after the plug-in's class is
        // first used; waiting for that here keeps the light it re-drives out of every test.
        static PluginTests()
        {
            WaitUntilFound(() => { });
        }

        static void WaitUntilFound(System.Action start)
        {
            using (ManualResetEventSlim found = new ManualResetEventSlim())
            {
                light.BusyLightChanged += found.Set;
                start();
                found.Wait(5000);
                light.BusyLightChanged -= found.Set;
            }
        }

        public PluginTests()
        {
            phones.Add(phone);
            BusylightPlugin.Loader(phone);
        }

        string[] Run(params string[] commands)
        {
            Printed();
            foreach (string command in commands)
                phone.Execute(command);
            return Printed();
        }

        static string State()
        {
            return Registry.GetStringValue("ActualBLState", null);
        }

        [Fact]
        public void LoadingSetsTheLightFromTheActiveProfile()
        {
            PhoneCallHandler loaded = new PhoneCallHandler();
            phones.Add(loaded);
            Printed();

            BusylightPlugin.Loader(loaded);

            Assert.Equal(new[] { "Busylight: Light 0,50,0 event=Presence/Available" }, Printed());
            Assert.Equal("Available", State());
        }

        [Fact]
        public void ALightFoundAfterLoadingShowsTheActiveProfileAgain()
        {
            Run("profile 17");

            WaitUntilFound(light.ResetDevice);

            Assert.Equal(new[] { "Busylight: Light 18,16,0 event=Presence/Away" }, Printed());
        }

        [Fact]
        public void ProfileAndStatusChangesShowThatProfilesColour()
        {
            Assert.Equal(new[] { "Busylight: Light 18,16,0 event=Presence/Away" }, Run("profile 17"));
            Assert.Equal("Away", State());

            Registry.SetDwordValue("DoNotDisturb", "Red", 50);
            Registry.SetDwordValue("DoNotDisturb", "Green", 0);
            Registry.SetDwordValue("DoNotDisturb", "Blue", 0);
            Assert.Equal(new[] { "Busylight: Light 50,0,0 event=Presence/Do-Not-Disturb" }, Run("status 18 In a meeting"));
            Assert.Equal("DoNotDisturb", State());

            Assert.Equal(new[] { "Busylight: Light 0,50,6 event=Presence/Lunch" }, Run("profile 16"));
            Assert.Equal(new[] { "Busylight: Light 18,16,0 event=Presence/Away" }, Run("profile 42"));
        }

        [Fact]
        public void ARingingCallAlertsOnceWithTheStoredClipAndVolume()
        {
            Registry.SetDwordValue("SoundClip", 2);
            Registry.SetDwordValue("Volume", 50);

            Assert.Equal(new[] { "Busylight: Alert 0,0,50 clip=Quiet volume=50 event=Alert/Call Alert" }, Run("call c1 Ringing 200"));
            Assert.Equal("Ringing", State());
            Assert.Empty(Run("call c1 Ringing 200"));

            Registry.SetDwordValue("MaxRingingAlertLength", 5);
            Assert.Equal(new[] { "Busylight: Alert2 0,0,50 clip=Quiet volume=50 length=40 event=Alert/Call Alert" },
                Run("call c1 Ended", "call c2 Ringing 300").Skip(1));

            Registry.SetDwordValue("MaxRingingAlertLength", 32);
            Assert.Equal(new[] { "Busylight: Alert2 0,0,50 clip=Quiet volume=50 length=255 event=Alert/Call Alert" },
                Run("call c2 Ended", "call c3 Ringing 400").Skip(1));
        }

        [Fact]
        public void RingingIsASilentPulseWhenAwayAndMuteOnAwayIsSet()
        {
            Registry.SetDwordValue("MuteOnAway", 1);

            Assert.Equal(new[] { "Busylight: Light 18,16,0 event=Presence/Away", "Busylight: Pulse 0,0,50 event=Alert/Call Alert" },
                Run("profile 17", "call c1 Ringing 200"));
        }

        [Fact]
        public void ACallInProgressPulsesOrShowsSteadyRed()
        {
            Assert.Equal(new[] { "Busylight: Pulse 50,0,0 steps=7,21,36,50,36,21,10 event=Presence/On-The-Phone" }, Run("call c1 Dialing 200"));
            Assert.Equal("Dialing", State());
            Assert.Equal(new[] { "Busylight: Light 0,50,0 event=Presence/Available" }, Run("call c1 Ended"));
            Assert.Equal("Available", State());

            Registry.SetStringValue("BusyInACallColor", "Red");
            Assert.Equal(new[] { "Busylight: Light 50,0,0 event=Presence/On-The-Phone" }, Run("call c2 Connected 300"));
            Assert.Equal("Connected", State());
        }

        [Fact]
        public void TheStartUpLogShowsTheRingingColour()
        {
            Registry.SetDwordValue("Ringing", "Red", 9);
            var log = new System.Diagnostics.TextWriterTraceListener(Writer);
            System.Diagnostics.Debug.Listeners.Add(log);
            try { new BusyLight(); }
            finally { System.Diagnostics.Debug.Listeners.Remove(log); }

            Assert.Contains(Printed(), l => l.EndsWith("DefaultValue for ringing.RedRgbValue: 9"));
        }

        [Fact]
        public void AnEndedCallLeavesTheLightToTheCallThatRemains()
        {
            Run("call c1 Connected 200", "call c2 Ringing 300");

            Assert.Equal(new[] { "Busylight: Pulse 50,0,0 steps=7,21,36,50,36,21,10 event=Presence/On-The-Phone" }, Run("call c2 Ended"));
            Assert.Equal("Connected", State());
        }
    }
}
