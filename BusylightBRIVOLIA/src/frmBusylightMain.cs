/*
 * Runs a hidden tray form that keeps a busylight device in step with a state string stored under
 * "ActualBLState", and lets the user change ringtone, volume, mute, colour and brightness settings
 * from the tray icon's menu. Each menu handler writes its setting through Registry, refreshes the
 * matching check marks, and most then call SynchronizeLight, which reads the stored state and
 * passes it to busyLight.DriveBusylight. When BusyLight raises BusyLightChanged, the menus are
 * rebuilt and a resync is posted to the SynchronizationContext captured at the end of the
 * constructor. Power events turn the light off on suspend and post a resync on resume.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
using Microsoft.Win32;

namespace Busylight_BRIVOLIA
{
    public partial class frmBusylightMain : Form
    {
        /// <summary>
        /// Device wrapper; its BusyLightExists and IsSoundSupported decide which menu branches
        /// SetMenus shows, and every resync goes through its DriveBusylight.
        /// </summary>
        private BusyLight busyLight;
        /// <summary>
        /// Captured in the constructor after InitializeComponent has created controls, so on the UI
        /// thread this is normally the Windows Forms context and every Post here runs later on that
        /// thread.
        /// </summary>
        private static SynchronizationContext syncContext;
        /// <summary>
        /// Static reference to the most recently constructed form, set in the constructor.
        /// </summary>
        private static frmBusylightMain me = null;

        
        /// <summary>
        /// Order matters: InitializeComponent must run before SetMenus touches cmsMenu, and
        /// busyLight must exist before it is subscribed to and before SetMenus reads it.
        /// </summary>
        public frmBusylightMain()
        {
            InitializeComponent();

            me = this;

            Logger.WriteLine("Busylight for BRIVOLIAPhone Release " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + ": Initialization started.");
            Logger.WriteLine("Busylight: Running on " + Registry.WindowsVersion());
            
            // Without this the grid would add columns of its own instead of using only the
            // designer columns bound by DataPropertyName.
            dgStatus.AutoGenerateColumns = false;
            busyLight = new BusyLight();
            busyLight.BusyLightChanged += new Action(busyLight_BusyLightChanged);
            SetMenus();
            // SystemEvents are static, so these subscriptions last as long as the process.
            SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

            syncContext = AsyncOperationManager.SynchronizationContext;
        }

        /// <summary>
        /// May be raised off the UI thread; SetMenus marshals itself, while the resync is posted so
        /// it runs later on the UI thread instead of inside the event.
        /// </summary>
        private void busyLight_BusyLightChanged()
        {
            SetMenus();
            Logger.WriteLine("BusyLightChanged: synchronizing Busylight");
            syncContext.Post(x => SynchronizeLight(), null);
        }
        private void SetMenus()
        {
            // Invoke blocks until the UI thread has run the recursive call, which then finds
            // InvokeRequired false and does the work.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { SetMenus(); }));
                return;
            }


            Logger.WriteLine("SetMenus called");
            // With no device, every device-related submenu is hidden; About, the 3CX check and
            // Exit stay visible.
            if (busyLight.BusyLightExists)
            {
                cmsMenu.Items["tsmiColours"].Visible = true;
                cmsMenu.Items["tsmiResetLight"].Visible = true;

                if (busyLight.IsSoundSupported)
                   cmsMenu.Items["tsmiSound"].Visible = true;
                else
                    cmsMenu.Items["tsmiSound"].Visible = false;


                // Each Set*Checked call re-reads its stored setting so check marks and enabled
                // states match what is saved.
                SetDoNotDisturbColorChecked();
                SetBusyOnCallColorChecked();

                SetSoundChecked();
                SetVolumeChecked();
                SetIMVolumeChecked();
                SetMuteOnAwayChecked();
               
                SetBrightnessChecked();
            }
            else
            {
                cmsMenu.Items["tsmiSound"].Visible = false;
                cmsMenu.Items["tsmiColours"].Visible = false;
                cmsMenu.Items["tsmiResetLight"].Visible = false;
            }
        }
        
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Marshalled to the UI thread, so on suspend the light is switched off before this
            // handler returns.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { SystemEvents_PowerModeChanged(sender, e); }));
                return;
            }

            Logger.WriteLine("SystemEvents_PowerModeChanged called. New mode: " + e.Mode.ToString());
            if (e.Mode == PowerModes.Suspend)
            {
                busyLight.Off();
            }
            else if (e.Mode == PowerModes.Resume)
            {
                // On resume the light is re-driven from the stored state rather than left as it
                // was before sleep.
                syncContext.Post(x => SynchronizeLight(), null);
            }
        }
        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            Logger.WriteLine("SystemEvents_SessionSwitch called.");
        }

        private void frmBusylightMain_Load(object sender, EventArgs e)
        {
            // Hidden at load; together with the designer's Minimized state and ShowInTaskbar
            // false, the form starts out of sight and the tray icon is the entry point.
            this.Hide();
            Logger.WriteLine("frmBusylightMain_Load ended.");
        }

        private void frmBusylightMain_Shown(object sender, EventArgs e)
        {
            // The returned health flag is not used here; the call runs for whatever it does
            // itself.
            _BRIVOLIAHealth.Is3CXHealthy();
            Logger.WriteLine("frmBusylightMain_Shown ended.");
        }

           
        /// <summary>
        /// Also called directly by menu handlers, which already run on the UI thread, so the Invoke
        /// branch is taken only for calls from other threads.
        /// </summary>
        private void SynchronizeLight()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { SynchronizeLight(); }));
                return;
            }

            // Null or empty state becomes "Off", so a stored empty string drives the light with
            // "Off".
            string state = Registry.GetStringValue("ActualBLState", "Off");
            if (string.IsNullOrEmpty(state))
                state = "Off";

            busyLight.DriveBusylight(state);
        }

        private void frmBusylightMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Takes the icon and its menu away; under Mono they do not join the components
            // container, and left undisposed they keep the program from ending.
            niMain.Dispose();
            cmsMenu.Dispose();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which disposes the tray icon and its menu.
            this.Close();
        }

        private void niMain_Click(object sender, EventArgs e)
        {
            // Click gives EventArgs statically; Mono's tray icon passes plain EventArgs, so only
            // a MouseEventArgs click is read.
            if ((e as MouseEventArgs)?.Button == MouseButtons.Left)
            {
                // NotifyIcon opens its menu only on right-click; this calls its non-public
                // ShowContextMenu by reflection so a left-click opens it too, where that member
                // exists.
                MethodInfo mi = typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic);
                // If the reflected member is not found, mi is null and the left-click does
                // nothing.
                mi?.Invoke(niMain, null);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides instead of closing; with ControlBox false the form has no title-bar close, so
            // only Exit ends the program.
            this.Hide();
        }

        private void tsmiOpenOffice_Click(object sender, EventArgs e)
        {
            // Each ringtone item passes true for playSound, then refreshes the checks from the
            // value just stored.
            SetSound(Busylight.BusylightSoundClip.OpenOffice, true);
            SetSoundChecked();
        }

        private void tsmiQuiet_Click(object sender, EventArgs e)
        {
            SetSound(Busylight.BusylightSoundClip.Quiet, true);
            SetSoundChecked();
        }

        private void tsmiFunky_Click(object sender, EventArgs e)
        {
            SetSound(Busylight.BusylightSoundClip.Funky, true);
            SetSoundChecked();
        }

        private void tsmiFairytale_Click(object sender, EventArgs e)
        {
            SetSound(Busylight.BusylightSoundClip.Fairytale, true);
            SetSoundChecked();
        }

        private void tsmiKuandoTrain_Click(object sender, EventArgs e)
        {
            SetSound(Busylight.BusylightSoundClip.KuandoTrain, true);
            SetSoundChecked();
        }

        private void tsmiTelephoneNordic_Click(object sender, EventArgs e)
        {
            SetSound(Busylight.BusylightSoundClip.TelephoneNordic, true);
            SetSoundChecked();
        }

        private void tsmiTelephoneOriginal_Click(object sender, EventArgs e)
        {
            SetSound(Busylight.BusylightSoundClip.TelephoneOriginal, true);
            SetSoundChecked();
        }

        private void tsmiTelephonePickMeUp_Click(object sender, EventArgs e)
        {
            SetSound(Busylight.BusylightSoundClip.TelephonePickMeUp, true);
            SetSoundChecked();
        }
        /// <summary>
        /// The clip is stored as its integer enum value; the sound-check flag is set on busyLight
        /// before SynchronizeLight re-drives the light.
        /// </summary>
        private void SetSound(Busylight.BusylightSoundClip sound, bool playSound)
        {
            Registry.SetDwordValue("SoundClip", (int)sound);
            busyLight.SetSoundCheck(playSound);
            SynchronizeLight();
        }

        private void SetSoundChecked()
        {
            bool valueFromAppSettings;
            // Defaults to clip value 5, the clip that Ringing plays, when unset; the out flag
            // reports whether the value came from app settings.
            Busylight.BusylightSoundClip sound = (Busylight.BusylightSoundClip)Registry.GetDwordValue("SoundClip", 5, out valueFromAppSettings);

            // If the stored number matches no clip, no ringtone item is checked.
            tsmiOpenOffice.Checked = (sound == Busylight.BusylightSoundClip.OpenOffice);
            tsmiQuiet.Checked = (sound == Busylight.BusylightSoundClip.Quiet);
            tsmiFunky.Checked = (sound == Busylight.BusylightSoundClip.Funky);
            tsmiFairytale.Checked = (sound == Busylight.BusylightSoundClip.Fairytale);
            tsmiKuandoTrain.Checked = (sound == Busylight.BusylightSoundClip.KuandoTrain);
            tsmiTelephoneNordic.Checked = (sound == Busylight.BusylightSoundClip.TelephoneNordic);
            tsmiTelephoneOriginal.Checked = (sound == Busylight.BusylightSoundClip.TelephoneOriginal);
            tsmiTelephonePickMeUp.Checked = (sound == Busylight.BusylightSoundClip.TelephonePickMeUp);


            // When the out flag is set, the items are disabled so a value from app settings cannot
            // be changed from the menu.
            tsmiOpenOffice.Enabled = !valueFromAppSettings;
            tsmiQuiet.Enabled = !valueFromAppSettings;
            tsmiFunky.Enabled = !valueFromAppSettings;
            tsmiFairytale.Enabled = !valueFromAppSettings;
            tsmiKuandoTrain.Enabled = !valueFromAppSettings;
            tsmiTelephoneNordic.Enabled = !valueFromAppSettings;
            tsmiTelephoneOriginal.Enabled = !valueFromAppSettings;
            tsmiTelephonePickMeUp.Enabled = !valueFromAppSettings;
        }

        private void SetBrightnessChecked()
        {
            bool valueFromAppSettings;
            // The value read is discarded; only the out flag is used, to decide whether the items
            // are enabled.
            Registry.GetDwordValue("DefaultBrightness", -1, out valueFromAppSettings);

            // Check marks follow busyLight.selectedBrightness rather than the stored number.
            tsmiBrightnessHigh.Checked = (busyLight.selectedBrightness == BusylightBrigthness.High);
            tsmiBrightnessNormal.Checked = (busyLight.selectedBrightness == BusylightBrigthness.Normal);
            tsmiBrightnessLow.Checked = (busyLight.selectedBrightness == BusylightBrigthness.Low);

            tsmiBrightnessHigh.Enabled = !valueFromAppSettings;
            tsmiBrightnessNormal.Enabled = !valueFromAppSettings;
            tsmiBrightnessLow.Enabled = !valueFromAppSettings;
        }

        /// <summary>
        /// SetBrightnessChecked reads busyLight.selectedBrightness, so it runs after
        /// busyLight.SetBrightness(), and the light is resynced last.
        /// </summary>
        private void Setbrightness(BusylightBrigthness brightness)
        {
            Registry.SetDwordValue("DefaultBrightness", (int)brightness);
            busyLight.SetBrightness();
            SetBrightnessChecked();
            SynchronizeLight();
        }

        private void SetVolumeChecked()
        {
            bool valueFromAppSettings;
            int volumeInt = Registry.GetDwordValue("Volume", busyLight.defaultvalues.default_volume, out valueFromAppSettings);

            // Only exact values are checked; a stored 60 leaves all five items unchecked.
            tsmiVol100.Checked = (volumeInt == 100);
            tsmiVol075.Checked = (volumeInt == 75);
            tsmiVol050.Checked = (volumeInt == 50);
            tsmiVol025.Checked = (volumeInt == 25);
            tsmiVol000.Checked = (volumeInt == 0);

            tsmiVol100.Enabled = !valueFromAppSettings;
            tsmiVol075.Enabled = !valueFromAppSettings;
            tsmiVol050.Enabled = !valueFromAppSettings;
            tsmiVol025.Enabled = !valueFromAppSettings;
            tsmiVol000.Enabled = !valueFromAppSettings;
        }

        private void SetIMVolumeChecked()
        {
            int volumeInt = Registry.GetDwordValue("Volume", busyLight.defaultvalues.default_volume);
        }

        /// <summary>
        /// Same order as SetSound: store the volume, set the sound-check flag, then resync the
        /// light.
        /// </summary>
        private void SetVolume(int volume, bool playSound)
        {
            Registry.SetDwordValue("Volume", volume);
            busyLight.SetSoundCheck(playSound);
            SynchronizeLight();
        }
        private void tsmiVol100_Click(object sender, EventArgs e)
        {
            SetVolume(100, true);
            SetVolumeChecked();
        }

        private void tsmiVol075_Click(object sender, EventArgs e)
        {
            SetVolume(75, true);
            SetVolumeChecked();
        }

        private void tsmiVol050_Click(object sender, EventArgs e)
        {
            SetVolume(50, true);
            SetVolumeChecked();
        }

        private void tsmiVol025_Click(object sender, EventArgs e)
        {
            SetVolume(25, true);
            SetVolumeChecked();
        }

        private void tsmiVol000_Click(object sender, EventArgs e)
        {
            SetVolume(0, true);
            SetVolumeChecked();
        }

     

        private void SetBusyInCallColor(string busyInCallColor)
        {
            // Stores only; the click handlers set the check marks and resync.
            Registry.SetStringValue("BusyInACallColor", busyInCallColor);   
        }
        private void SetBusyOnCallColorChecked()
        {
            bool valueFromAppSettings;
            string BICColor = Registry.GetStringValue("BusyInACallColor", "Pulse", out valueFromAppSettings);
            // Equals is exact and case-sensitive, so any value other than "Pulse", such as "pulse"
            // or "Red", checks the Red item.
            if (BICColor.Equals("Pulse"))
            {
                tsmiBiCPulse.Checked = true;
                tsmiBICRed.Checked = false;
            }
            else
            {
                tsmiBiCPulse.Checked = false;
                tsmiBICRed.Checked = true;
            }

            tsmiBiCPulse.Enabled = !valueFromAppSettings;
            tsmiBICRed.Enabled = !valueFromAppSettings;
        }

        /// <summary>
        /// CheckOnClick toggles the clicked item before Click is raised, so both marks are set
        /// explicitly; clicking the checked item again would otherwise leave it unchecked.
        /// </summary>
        private void tsmiBiCPulse_Click(object sender, EventArgs e)
        {
            SetBusyInCallColor("Pulse");
            tsmiBiCPulse.Checked = true;
            tsmiBICRed.Checked = false;
            SynchronizeLight();
        }

        private void tsmiBICRed_Click(object sender, EventArgs e)
        {
            SetBusyInCallColor("Red");
            tsmiBiCPulse.Checked = false;
            tsmiBICRed.Checked = true;
            SynchronizeLight();
        }
        

        /// <summary>
        /// true deletes the three DoNotDisturb values so none is stored; false stores red as
        /// default_busy_red with green and blue at 0.
        /// </summary>
        private void SetDoNotDisturbColor(bool defaultvalues)
        {
            if (defaultvalues)
            {
                Registry.DeleteValue("DoNotDisturb", "Red");
                Registry.DeleteValue("DoNotDisturb", "Blue");
                Registry.DeleteValue("DoNotDisturb", "Green");
            }
            else
            {
                Registry.SetDwordValue("DoNotDisturb", "Red", busyLight.defaultvalues.default_busy_red);
                Registry.SetDwordValue("DoNotDisturb", "Blue", 0);
                Registry.SetDwordValue("DoNotDisturb", "Green", 0);
            }
        }

        private void SetDoNotDisturbColorChecked()
        {
            bool valueFromAppSettings;
            bool valueFromAppSettingsGreen;
            bool valueFromAppSettingsBlue;
            // -1 marks an absent value; Purple is checked only when all three are absent, and any
            // stored value of 0 or more checks Red, for example red 0, green 0, blue 255.
            int DNDred = Registry.GetDwordValue("DoNotDisturb", "Red", -1, out valueFromAppSettings);
            int DNDgreen = Registry.GetDwordValue("DoNotDisturb", "Green", -1, out valueFromAppSettingsGreen);
            int DNDblue = Registry.GetDwordValue("DoNotDisturb", "Blue", -1, out valueFromAppSettingsBlue);
            if (DNDblue < 0 && DNDred < 0 && DNDgreen < 0)
            {
                tsmiDnDPurple.Checked = true;
                tsmiDnDRed.Checked = false;
            }
            else
            {
                tsmiDnDPurple.Checked = false;
                tsmiDnDRed.Checked = true;
            }

            
            // Any one component coming from app settings disables both items.
            if (valueFromAppSettings || valueFromAppSettingsGreen || valueFromAppSettingsBlue)
            {
                tsmiDnDPurple.Enabled = false;
                tsmiDnDRed.Enabled = false;
            }
            else
            {
                tsmiDnDPurple.Enabled = true;
                tsmiDnDRed.Enabled = true;
            }

        }

        /// <summary>
        /// After the deletes, SetDoNotDisturbColorChecked would read all three as -1 and also check
        /// Purple.
        /// </summary>
        private void tsmiDnDPurple_Click(object sender, EventArgs e)
        {
            SetDoNotDisturbColor(true);
            tsmiDnDRed.Checked = false;
            tsmiDnDPurple.Checked = true;
            SynchronizeLight();
        }

        private void tsmiDnDRed_Click(object sender, EventArgs e)
        {
            SetDoNotDisturbColor(false);
            tsmiDnDRed.Checked = true;
            tsmiDnDPurple.Checked = false;
            SynchronizeLight();
        }

        private void tsmiResetLight_Click(object sender, EventArgs e)
        {
            // Resetting the device clears what it shows, so the light is re-driven from the stored
            // state straight after.
            busyLight.ResetDevice();
            SynchronizeLight();
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when closed, so it is disposed here
            // once the dialog returns.
            frmAboutBox frmAboutBoxInstance = new frmAboutBox(busyLight.busylight);
            frmAboutBoxInstance.ShowDialog();
            frmAboutBoxInstance.Dispose();
        }

        private void tsmiBrightnessHigh_Click(object sender, EventArgs e)
        {
            Setbrightness(BusylightBrigthness.High);
        }

        private void tsmiBrightnessNormal_Click(object sender, EventArgs e)
        {
            Setbrightness(BusylightBrigthness.Normal);
        }

        private void tsmiBrightnessLow_Click(object sender, EventArgs e)
        {
            Setbrightness(BusylightBrigthness.Low);
        }

        private void tsmiMuteOnAway_Click(object sender, EventArgs e)
        {
            // This item has no CheckOnClick, so Checked still holds the state before the click:
            // checked stores 0, unchecked stores 1.
            if (this.tsmiMuteOnAway.Checked)
            {
                Registry.SetDwordValue("MuteOnAway", 0);
            } 
            else {
                Registry.SetDwordValue("MuteOnAway", 1);
            }
            
            SetMuteOnAwayChecked();
            
        }

        private void SetMuteOnAwayChecked()
        {
            bool valueFromAppSettings;

            // Off by default; any stored value above 0 counts as on.
            int MuteOnAway = Registry.GetDwordValue("MuteOnAway", 0, out valueFromAppSettings);

            tsmiMuteOnAway.Checked = (MuteOnAway > 0);
            tsmiMuteOnAway.Enabled = !valueFromAppSettings;
        }

        private void tsmi_Check3cx_Click(object sender, EventArgs e)
        {
            // Only a healthy result shows a message here; otherwise this handler shows nothing.
            if (_BRIVOLIAHealth.Is3CXHealthy())
                MessageBox.Show("BRIVOLIA configuration is healthy.", "Busylight for BRIVOLIA Phone", MessageBoxButtons.OK);
        }
    }
}
