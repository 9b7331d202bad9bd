using Xunit;

namespace Busylight_BRIVOLIA.Tests
{
    public class SettingsStoreTests : TestBench
    {
        [Fact]
        public void StoredValuesComeBackAndAbsentOnesGiveTheDefault()
        {
            Assert.Equal(75, Registry.GetDwordValue("Volume", 75));
            Assert.Equal("Pulse", Registry.GetStringValue("BusyInACallColor", "Pulse"));

            Registry.SetDwordValue("Volume", 25);
            Registry.SetStringValue("BusyInACallColor", "Red");

            Assert.Equal(25, Registry.GetDwordValue("Volume", 75, out bool volumeFixed));
            Assert.Equal("Red", Registry.GetStringValue("BusyInACallColor", "Pulse", out bool colorFixed));
            Assert.False(volumeFixed);
            Assert.False(colorFixed);
        }

        [Fact]
        public void SectionValuesStandApartAndDeletingOneBringsTheDefaultBack()
        {
            Registry.SetDwordValue("Red", 1);
            Registry.SetDwordValue("DoNotDisturb", "Red", 50);

            Assert.Equal(50, Registry.GetDwordValue("DoNotDisturb", "Red", -1));
            Assert.Equal(-1, Registry.GetDwordValue("Away", "Red", -1));
            Assert.Equal(1, Registry.GetDwordValue("Red", -1));

            Registry.DeleteValue("DoNotDisturb", "Red");
            Assert.Equal(-1, Registry.GetDwordValue("DoNotDisturb", "Red", -1));
            Assert.Equal(1, Registry.GetDwordValue("Red", -1));
        }

        [Fact]
        public void AnAppSettingsValueWinsOverTheRegistryAndIsReportedAsFixed()
        {
            Registry.SetDwordValue("MissedCallNotification", 0);
            Registry.SetDwordValue("Off", "Red", 0);

            Assert.Equal(1, Registry.GetDwordValue("MissedCallNotification", 0, out bool plainFixed));
            Assert.Equal(7, Registry.GetDwordValue("Off", "Red", 0, out bool sectionFixed));
            Assert.True(plainFixed);
            Assert.True(sectionFixed);
        }
    }
}
