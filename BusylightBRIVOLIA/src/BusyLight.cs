/*
 * Turns presence and call-state strings into colours, pulses and ring alerts on a busylight
 * through one SDK object. DriveBusylight is the entry point. It routes each string to a state
 * method, which records the new state in _actualPresence and reads that state's colour from the
 * registry, falling back to brightness-dependent values in defaultvalues. It then sends the colour
 * with an event name that must appear in the data source registered with the hub. Construction
 * must run ResetDevice before LogDefaultValues, and ResetDevice must run SetBrightness before
 * SetDefaultVolume, because the later steps read or write defaultvalues. Light and hub-mode
 * changes reported by the SDK reach subscribers through the BusyLightChanged event.
 */
using Busylight;
using System;
using System.Collections.Generic;

namespace Busylight_BRIVOLIA
{
    class BusyLight
    {

        /// <summary>
        /// Null until SetBrightness runs inside the constructor. Every state method reads fallback
        /// values from it, so it must be set before any of them is called.
        /// </summary>
        internal BusylightDefaults defaultvalues = null;
        /// <summary>
        /// Mirrors the brightness level used to build defaultvalues and is assigned only by
        /// SetBrightness.
        /// </summary>
        internal BusylightBrigthness selectedBrightness;
        internal KuandoSDK busylight;
        /// <summary>
        /// Raised through busylight_BusyLightChanged for every light change and every hub-mode
        /// change the SDK reports.
        /// </summary>
        internal event Action BusyLightChanged;
        internal int default_IM_volume = 100;
        /// <summary>
        /// Only Unknown, Available, Ringing, Away, DoNotDisturb and BusyInCallSequence are assigned
        /// in this class, and Lunch() records Away.
        /// </summary>
        internal enum PresenceState
        {
            Unknown,
            Available,
            Ringing,
            Busy,
            Away,
            DoNotDisturb,
            BusyInCallSequence,
            Lunch,
            BusinessTrip
        }

        /// <summary>
        /// Static, so one flag is shared by every instance. It is read the next time Available,
        /// Away, Lunch or doNotDisturb runs, where it picks a flash in the missed-call colour over
        /// a steady light. Changing it does not repaint the light by itself.
        /// </summary>
        internal static bool MissedSignalling = false;
        /// <summary>
        /// Null until the first state call. Ringing and BusyInCallSequence compare against it to
        /// skip repeats, and null never equals their state, so the first such call always proceeds.
        /// </summary>
        private PresenceState? _actualPresence = null;
        private string _brivolia_ActualPresencestate = string.Empty;

        internal static readonly string product_name = "BRIVOLIA";

        /// <summary>
        /// Every event name this class passes to the SDK must be listed here under the event type
        /// it is reported with. Available, Away, Lunch, Do-Not-Disturb and On-The-Phone sit under
        /// Presence, and Call Alert and Test sit under Alert.
        /// </summary>
        private BusylightHubDataSourceParameter bls_BRIVOLIA = new BusylightHubDataSourceParameter
        {
            DataSourceName = product_name,
            eventnames = new Dictionary<string, BusylightEventType>
            {
                {"Presence", new BusylightEventType { IsAlertPriority = true, EventNames = new List<string>()  {"Available","Busy","On-The-Phone","Away","Do-Not-Disturb","Lunch","BusinessTrip" } } },
                {"Alert", new BusylightEventType { IsAlertPriority = true, EventNames = new List<string>()  {"Call Alert","Test" } } }
            }
        };

        /// <summary>
        /// Registered together with priority_Presence on the first hub connection, and the two
        /// differ only in IsAlertPriority and eventtype.
        /// </summary>
        private BusylightHubPriorityParameter priority_Alert = new BusylightHubPriorityParameter
        {
            enabled = true,
            IsAlertPriority = true,
            sender = product_name,
            eventtype = "Alert",
            eventnames = new List<string> { }
        };

        private BusylightHubPriorityParameter priority_Presence = new BusylightHubPriorityParameter
        {
            enabled = true,
            IsAlertPriority = false,
            sender = product_name,
            eventtype = "Presence",
            eventnames = new List<string> { }
        };

        /// <summary>
        /// Stays true until the hub is first seen connected. Registration in
        /// Busylight_OnHubModeChanged is therefore retried on each hub change until it happens, and
        /// then happens at most once per instance.
        /// </summary>
        private bool firsthubchangedcall = true;

        internal BusyLight()
        {
            // ResetDevice builds defaultvalues, which LogDefaultValues reads, so these two calls
            // must stay in this order.
            ResetDevice();
            LogDefaultValues();
        }

        /// <summary>
        /// Builds a new SDK instance and attaches both handlers to it. The event-type names must
        /// match the keys of bls_BRIVOLIA, so pulses and coloured flashes are reported as Presence and
        /// alerts and jingles as Alert.
        /// </summary>
        internal void ResetDevice()
        {
            Logger.WriteLine("Busylight.ResetDevice called");
            // Replaces any earlier SDK object, and the handlers and settings below are attached to
            // the new object only.
            busylight = new KuandoSDK(true, product_name);
            busylight.OnBusylightChanged += new BusylightChangedDelegate(busylight_BusyLightChanged);
            busylight.OnHubModeChanged += new BusylightChangedDelegate(Busylight_OnHubModeChanged);
            busylight.mydatasource = product_name;
            busylight.AlertEventType = "Alert";
            busylight.LightEventType = "Presence";
            busylight.PulseEventType = "Presence";
            busylight.ColorWithFlashEventType = "Presence";
            busylight.JingleEventType = "Alert";
            busylight.AutomaticEndEventMode = true;     // Allow Busylight to control the ends of events
            SetBrightness();                            // Note that this also sets the default values
            SetDefaultVolume();                         // Note that this depends on the type of light in use
        }

        /// <summary>
        /// Runs on every hub-mode change. On the first change where the hub reports connected, it
        /// registers bls_BRIVOLIA and then the Alert and Presence priorities, in that order. It
        /// then pauses the calling thread for one second before forwarding the change; on later
        /// changes it only forwards.
        /// </summary>
        private void Busylight_OnHubModeChanged()
        {
            if (firsthubchangedcall == true)
            {
                if (busylight.IsHubConnected == true)
                {
                    firsthubchangedcall = false;
                    busylight.RegisterDataSource(bls_BRIVOLIA);
                    busylight.CreateInitialPriority(priority_Alert);
                    busylight.CreateInitialPriority(priority_Presence);
                    System.Threading.Thread.Sleep(1000);
                }
            }
            // Reached whether or not registration ran, so subscribers hear about every hub-mode
            // change.
            busylight_BusyLightChanged();
        }

        /// <summary>
        /// Records Available and resends the colour on every call, even when the light already
        /// shows it.
        /// </summary>
        internal void Available()
        {
            Logger.WriteLine("Busylight.Available called");
            _actualPresence = PresenceState.Available;
            if (busylight != null)
            {
                Logger.WriteLine("Busylight.Available device found, proceeding");

                BusylightColor colorGreen = new BusylightColor();
                // Red and blue fall back to 0 and green to the brightness default, so with nothing
                // stored at Normal brightness the colour is red 0, green 50, blue 0.
                colorGreen.BlueRgbValue = Registry.GetDwordValue("Available", "Blue", 0);
                colorGreen.RedRgbValue = Registry.GetDwordValue("Available", "Red", 0);
                colorGreen.GreenRgbValue = Registry.GetDwordValue("Available", "Green", defaultvalues.default_Available_green);

                // The flash colour is read on every call, whether or not MissedSignalling selects
                // the flash.
                BusylightColor flashColor = new BusylightColor();
                flashColor.BlueRgbValue = Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue);
                flashColor.RedRgbValue = Registry.GetDwordValue("MissedCallAlert", "Red", 0);
                flashColor.GreenRgbValue = Registry.GetDwordValue("MissedCallAlert", "Green", 0);

                if (MissedSignalling == true)
                {
                    busylight.ColorWithFlash(colorGreen, flashColor, "Available");
                }
                else
                {
                    busylight.Light(colorGreen, "Available");
                }
            }
            else
            {
                Logger.WriteLine("Busylight.Available no device found.");
            }
        }

        /// <summary>
        /// Ignores a repeat while already ringing. Any other state call clears that guard, so the
        /// next Ringing starts a new alert.
        /// </summary>
        internal void Ringing()
        {
            Logger.WriteLine("Busylight.Ringing called");

            if (_actualPresence != PresenceState.Ringing)
            {
                // Captured before the state is overwritten. Because Lunch records Away, a call
                // that rings during Lunch also counts as away here.
                bool actualPresenceIsAway = (_actualPresence == PresenceState.Away);
                _actualPresence = PresenceState.Ringing;

                if (busylight != null)
                {
                    Logger.WriteLine("Busylight.Ringing device found, proceeding");

                    // Set up the ringing color based on the registry settings
                    BusylightColor ringColor = new BusylightColor();
                    ringColor.BlueRgbValue = Registry.GetDwordValue("Ringing", "Blue", defaultvalues.default_ringing_blue);
                    ringColor.RedRgbValue = Registry.GetDwordValue("Ringing", "Red", 0);
                    ringColor.GreenRgbValue = Registry.GetDwordValue("Ringing", "Green", 0);

                    // Any stored value above 0 turns the mute on, while 0 or the fallback keeps
                    // the full alert.
                    bool muteOnAway = Registry.GetDwordValue("MuteOnAway", 0) > 0;

                    // Both conditions are needed. Being away without the mute setting, or having
                    // the mute setting while not away, gets the alert with sound clip and volume.
                    if (actualPresenceIsAway & muteOnAway)
                    {
                        // If "Mute ringing if Away" is set, then we pulse the light briefly
                        busylight.PulseEventType = "Alert";
                        busylight.Pulse(ringColor, "Call Alert");
                        busylight.PulseEventType = "Presence";
                    }
                    else
                    {
                        BusylightVolume volume = (BusylightVolume)(Registry.GetDwordValue("Volume", defaultvalues.default_volume));
                        // Stored integers are cast straight to the SDK enums with no range check.
                        // When no value is stored, the sound clip is 5, as in SetSoundCheck.
                        BusylightSoundClip soundClip = (BusylightSoundClip)(Registry.GetDwordValue("SoundClip", 5));

                        // The stored length is multiplied by 8 and passed to Alert2 as a byte, so
                        // any product above 255 is held at 255. For example, a stored 10 gives 80,
                        // while a stored 40 gives 255. A stored 0 means the alert has no limit.
                        int maxRingAlertLength_ms = Registry.GetDwordValue("MaxRingingAlertLength", 0) * 8;

                        // For example, a stored MaxRingingAlertLength of 20 gives 160, which
                        // reaches Alert2 unchanged.
                        if (maxRingAlertLength_ms == 0)
                        {
                            busylight.Alert(ringColor, soundClip, volume, "Call Alert");
                        }
                        else
                        {
                            busylight.Alert2(ringColor, soundClip, volume, (byte)Math.Min(maxRingAlertLength_ms, 255), "Call Alert");
                        }
                    }
                }
                else
                {
                    Logger.WriteLine("Busylight.Ringing no device found.");
                }
            }
        }

        /// <summary>
        /// Also the fallback for any string DriveBusylight does not recognise.
        /// </summary>
        internal void Away()
        {
            Logger.WriteLine("Busylight.Away called");
            _actualPresence = PresenceState.Away;
            if (busylight != null)
            {
                Logger.WriteLine("Busylight.Away device found, proceeding");

                BusylightColor awayColor = new BusylightColor();
                awayColor.BlueRgbValue = Registry.GetDwordValue("Away", "Blue", 0);
                // With nothing stored at Normal brightness the away colour is red 18, green 16,
                // blue 0.
                awayColor.RedRgbValue = Registry.GetDwordValue("Away", "Red", defaultvalues.default_away_red);
                awayColor.GreenRgbValue = Registry.GetDwordValue("Away", "Green", defaultvalues.default_away_green);

                BusylightColor flashColor = new BusylightColor();
                flashColor.BlueRgbValue = Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue);
                flashColor.RedRgbValue = Registry.GetDwordValue("MissedCallAlert", "Red", 0);
                flashColor.GreenRgbValue = Registry.GetDwordValue("MissedCallAlert", "Green", 0);
                if (MissedSignalling == true)
                {
                    busylight.ColorWithFlash(awayColor, flashColor, "Away");
                }
                else
                {
                    busylight.Light(awayColor, "Away");
                }

            }
            else
            {
                Logger.WriteLine("Busylight.Away no device found.");
            }
        }


        internal void Lunch()
        {
            Logger.WriteLine("Busylight.Lunch called");
            // As a result, Ringing treats a call during Lunch as away for MuteOnAway, while the
            // light itself shows the lunch colour.
            _actualPresence = PresenceState.Away;       // We set Lunch as a variant of "Away"
            if (busylight != null)
            {
                Logger.WriteLine("Busylight.Away device found, proceeding");

                BusylightColor lunchColor = new BusylightColor();

                // With nothing stored at Normal brightness the lunch colour is red 0, green 50,
                // blue 6.
                lunchColor.BlueRgbValue = Registry.GetDwordValue("Lunch", "Blue", defaultvalues.default_lunch_blue);
                lunchColor.RedRgbValue = Registry.GetDwordValue("Lunch", "Red", 0);
                lunchColor.GreenRgbValue = Registry.GetDwordValue("Lunch", "Green", defaultvalues.default_lunch_green);

                BusylightColor flashColor = new BusylightColor();
                flashColor.BlueRgbValue = Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue);
                flashColor.RedRgbValue = Registry.GetDwordValue("MissedCallAlert", "Red", 0);
                flashColor.GreenRgbValue = Registry.GetDwordValue("MissedCallAlert", "Green", 0);
                if (MissedSignalling == true)
                {
                    busylight.ColorWithFlash(lunchColor, flashColor, "Lunch");
                }
                else
                {
                    busylight.Light(lunchColor, "Lunch");
                }

            }
            else
            {
                Logger.WriteLine("Busylight.Lunch no device found.");
            }
        }

        /// <summary>
        /// Records Unknown, which lets the next Ringing or BusyInCallSequence pass its repeat
        /// guard. It then turns the light off through the SDK's Off call, which takes no colour.
        /// </summary>
        internal void Off()
        {
            Logger.WriteLine("Busylight.Off called");
            _actualPresence = PresenceState.Unknown;
            if (busylight != null)
            {
                Logger.WriteLine("Busylight.Off device found, proceeding");

                BusylightColor colorOff = new BusylightColor();
                colorOff.BlueRgbValue = Registry.GetDwordValue("Off", "Blue", 0);
                colorOff.RedRgbValue = Registry.GetDwordValue("Off", "Red", 0);
                colorOff.GreenRgbValue = Registry.GetDwordValue("Off", "Green", 0);

                busylight.Off();
            }
            else
            {
                Logger.WriteLine("Busylight.Off no device found.");
            }
        }

        /// <summary>
        /// Serves the DoNotDisturb, BusinessTrip, Out of office and Custom 2 strings alike, all
        /// with the same colour and the Do-Not-Disturb event name.
        /// </summary>
        internal void doNotDisturb()
        {
            Logger.WriteLine("Busylight.doNotDisturb called");
            _actualPresence = PresenceState.DoNotDisturb;
            if (busylight != null)
            {
                Logger.WriteLine("Busylight.doNotDisturb device found, proceeding");

                BusylightColor dndColor = new BusylightColor();
                // With nothing stored at Normal brightness the fallback colour is red 40, green 1,
                // blue 60.
                dndColor.BlueRgbValue = Registry.GetDwordValue("DoNotDisturb", "Blue", defaultvalues.default_dnd_blue);
                dndColor.RedRgbValue = Registry.GetDwordValue("DoNotDisturb", "Red", defaultvalues.default_dnd_red);
                dndColor.GreenRgbValue = Registry.GetDwordValue("DoNotDisturb", "Green", defaultvalues.default_dnd_green);

                BusylightColor flashColor = new BusylightColor();
                flashColor.BlueRgbValue = Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue);
                flashColor.RedRgbValue = Registry.GetDwordValue("MissedCallAlert", "Red", 0);
                flashColor.GreenRgbValue = Registry.GetDwordValue("MissedCallAlert", "Green", 0);
                if (MissedSignalling == true)
                {
                    busylight.ColorWithFlash(dndColor, flashColor, "Do-Not-Disturb");
                }
                else
                {
                    busylight.Light(dndColor, "Do-Not-Disturb");
                }

            }
            else
            {
                Logger.WriteLine("Busylight.doNotDisturb no device found.");
            }
        }

        /// <summary>
        /// Called for both Dialing and Connected. The repeat guard means a Connected that follows
        /// Dialing leaves the running pulse or light untouched instead of restarting it.
        /// </summary>
        internal void BusyInCallSequence()
        {
            Logger.WriteLine("Busylight.BusyInCallSequence called");
            if (_actualPresence != PresenceState.BusyInCallSequence)
            {
                _actualPresence = PresenceState.BusyInCallSequence;
                if (busylight != null)
                {
                    Logger.WriteLine("Busylight.BusyInCallSequence device found, proceeding");
                    BusylightColor busyColor = new BusylightColor();
                    // These values feed only the steady-light branch, and the pulse branch rereads
                    // the same keys in DoPulseinACall.
                    busyColor.BlueRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Blue", 0);
                    busyColor.RedRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Red", defaultvalues.default_busyincall_red);
                    busyColor.GreenRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Green", 0);

                    // Compared with Equals, so only the exact, case-sensitive text Pulse selects
                    // the pulse. Any other stored text, including pulse in lower case, gives a
                    // steady light, and Pulse is also the fallback.
                    string busy_color_option = Registry.GetStringValue("BusyInACallColor", "Pulse");

                    if (busy_color_option.Equals("Pulse"))
                    {
                        DoPulseinACall();
                    }
                    else
                    {
                        busylight.Light(busyColor, "On-The-Phone"); // Must match the "On-The-Phone" presence string
                    }

                }
                else
                {
                    Logger.WriteLine("Busylight.BusyInCallSequence no device found.");
                }
            }
        }

        /// <summary>
        /// Callable directly as well as from BusyInCallSequence. It neither records a state nor
        /// checks busylight for null, so the caller owns both.
        /// </summary>
        internal void DoPulseinACall()
        {
            Logger.WriteLine("Busylight.DoPulseinACall called");

            PulseSequence busyPulseSeq = new PulseSequence();
            busyPulseSeq.Color = new BusylightColor
            {
                RedRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Red", defaultvalues.default_busyincall_red),
                GreenRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Green", 0),
                BlueRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Blue", 0)
            };
            // The seven steps shape the pulse. At Normal brightness the fallbacks are 7, 21, 36,
            // 50, 36, 21 and 10, rising to a peak equal to the default red of 50 and falling
            // again.
            busyPulseSeq.Step1 = Registry.GetDwordValue("BusyInCallSequence", "Step1", defaultvalues.default_busyincall_step1);
            busyPulseSeq.Step2 = Registry.GetDwordValue("BusyInCallSequence", "Step2", defaultvalues.default_busyincall_step2);
            busyPulseSeq.Step3 = Registry.GetDwordValue("BusyInCallSequence", "Step3", defaultvalues.default_busyincall_step3);
            busyPulseSeq.Step4 = Registry.GetDwordValue("BusyInCallSequence", "Step4", defaultvalues.default_busyincall_step4);
            busyPulseSeq.Step5 = Registry.GetDwordValue("BusyInCallSequence", "Step5", defaultvalues.default_busyincall_step5);
            busyPulseSeq.Step6 = Registry.GetDwordValue("BusyInCallSequence", "Step6", defaultvalues.default_busyincall_step6);
            busyPulseSeq.Step7 = Registry.GetDwordValue("BusyInCallSequence", "Step7", defaultvalues.default_busyincall_step7);
            busylight.Pulse(busyPulseSeq, "On-The-Phone"); // Must match the "On-The-Phone" presence string
        }

        /// <summary>
        /// The null check keeps SDK callbacks from throwing when nothing has subscribed.
        /// </summary>
        private void busylight_BusyLightChanged()
        {
            if (BusyLightChanged != null)
            {
                BusyLightChanged();
            }
        }

        /// <summary>
        /// Both properties read the current SDK object directly and rely on ResetDevice having
        /// assigned it, which the constructor does.
        /// </summary>
        internal bool BusyLightExists
        {
            get
            {
                return busylight.IsLightSupported;
            }
        }

        internal bool IsSoundSupported
        {
            get
            {
                return busylight.IsSoundSupported;
            }
        }

        /// <summary>
        /// The sound clip is read before the check, and when playSound is false nothing is sent to
        /// the light.
        /// </summary>
        internal void SetSoundCheck(bool playSound)
        {
            Logger.WriteLine("Busylight.SetSoundCheck called");
            BusylightSoundClip selectedSoundClip = (BusylightSoundClip)Registry.GetDwordValue("SoundClip", 5);
            if (playSound == true)
            {
                int volume = Registry.GetDwordValue("Volume", defaultvalues.default_volume);
                // Plays the clip in red under the Test alert name, then blocks the calling thread
                // for five seconds before returning.
                busylight.AlertAndReturn(Busylight.BusylightColor.Red, selectedSoundClip, (BusylightVolume)volume, "Test");
                System.Threading.Thread.Sleep(5000);
            }
        }


        /// <summary>
        /// Logs the value each setting resolves to, using the same keys and fallbacks as the state
        /// methods, so a fallback changed in a state method needs the matching change here. Lines
        /// labelled DefaultValue show the stored value whenever one exists.
        /// </summary>
        internal void LogDefaultValues()
        {
            // A logged -1 matches the value SetBrightness treats as no stored brightness.
            Logger.WriteLine(" value for DefaultBrightness: " + Registry.GetDwordValue("DefaultBrightness", -1));

            Logger.WriteLine(" value for busy.RedRgbValue: " + Registry.GetDwordValue("Busy", "Red", defaultvalues.default_busy_red));
            Logger.WriteLine(" value for busy.GreenRgbValue: " + Registry.GetDwordValue("Busy", "Green", 0));
            Logger.WriteLine(" value for busy.BlueRgbValue: " + Registry.GetDwordValue("Busy", "Blue", 0));

            Logger.WriteLine(" value for Available.RedRgbValue: " + Registry.GetDwordValue("Available", "Red", 0));
            Logger.WriteLine(" value for Available.GreenRgbValue: " + Registry.GetDwordValue("Available", "Green", defaultvalues.default_Available_green));
            Logger.WriteLine(" value for Available.BlueRgbValue: " + Registry.GetDwordValue("Available", "Blue", 0));

            Logger.WriteLine(" value for away.RedRgbValue: " + Registry.GetDwordValue("Away", "Red", defaultvalues.default_away_red));
            Logger.WriteLine(" value for away.GreenRgbValue: " + Registry.GetDwordValue("Away", "Green", defaultvalues.default_away_green));
            Logger.WriteLine(" value for away.BlueRgbValue: " + Registry.GetDwordValue("Away", "Blue", 0));


            Logger.WriteLine(" value for doNotDisturb.RedRgbValue: " + Registry.GetDwordValue("DoNotDisturb", "Red", defaultvalues.default_dnd_red));
            Logger.WriteLine(" value for doNotDisturb.GreenRgbValue: " + Registry.GetDwordValue("DoNotDisturb", "Green", defaultvalues.default_dnd_green));
            Logger.WriteLine(" value for doNotDisturb.BlueRgbValue: " + Registry.GetDwordValue("DoNotDisturb", "Blue", defaultvalues.default_dnd_blue));

            Logger.WriteLine(" value for BusyInCallSequence.RedRgbValue: " + Registry.GetDwordValue("BusyInCallSequence", "Red", defaultvalues.default_busyincall_red));
            Logger.WriteLine(" value for BusyInCallSequence.GreenRgbValue: " + Registry.GetDwordValue("BusyInCallSequence", "Green", 0));
            Logger.WriteLine(" value for BusyInCallSequence.BlueRgbValue: " + Registry.GetDwordValue("BusyInCallSequence", "Blue", 0));
            Logger.WriteLine(" value for BusyInACallColor: " + Registry.GetStringValue("BusyInACallColor", "Pulse"));

            Logger.WriteLine(" DefaultValue for ringing.RedRgbValue: " + Registry.GetDwordValue("Ringing", "Red", 0));
            Logger.WriteLine(" DefaultValue for ringing.GreenRgbValue: " + Registry.GetDwordValue("Ringing", "Green", 0));
            Logger.WriteLine(" DefaultValue for ringing.BlueRgbValue: " + Registry.GetDwordValue("Ringing", "Blue", defaultvalues.default_ringing_blue));

            Logger.WriteLine(" DefaultValue for flash.RedRgbValue: " + Registry.GetDwordValue("MissedCallAlert", "Red", 0));
            Logger.WriteLine(" DefaultValue for flash.GreenRgbValue: " + Registry.GetDwordValue("MissedCallAlert", "Green", 0));
            Logger.WriteLine(" DefaultValue for flash.BlueRgbValue: " + Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue));

            Logger.WriteLine(" DefaultValue for BusyInCallSequence.Step1: " + Registry.GetDwordValue("BusyInCallSequence", "Step1", defaultvalues.default_busyincall_step1));
            Logger.WriteLine(" DefaultValue for BusyInCallSequence.Step2: " + Registry.GetDwordValue("BusyInCallSequence", "Step2", defaultvalues.default_busyincall_step2));
            Logger.WriteLine(" DefaultValue for BusyInCallSequence.Step3: " + Registry.GetDwordValue("BusyInCallSequence", "Step3", defaultvalues.default_busyincall_step3));
            Logger.WriteLine(" DefaultValue for BusyInCallSequence.Step4: " + Registry.GetDwordValue("BusyInCallSequence", "Step4", defaultvalues.default_busyincall_step4));
            Logger.WriteLine(" DefaultValue for BusyInCallSequence.Step5: " + Registry.GetDwordValue("BusyInCallSequence", "Step5", defaultvalues.default_busyincall_step5));
            Logger.WriteLine(" DefaultValue for BusyInCallSequence.Step6: " + Registry.GetDwordValue("BusyInCallSequence", "Step6", defaultvalues.default_busyincall_step6));
            Logger.WriteLine(" DefaultValue for BusyInCallSequence.Step7: " + Registry.GetDwordValue("BusyInCallSequence", "Step7", defaultvalues.default_busyincall_step7));

            Logger.WriteLine(" DefaultValue for volume: " + Registry.GetDwordValue("Volume", defaultvalues.default_volume));
            Logger.WriteLine(" DefaultValue for soundClip: " + Registry.GetDwordValue("SoundClip", 5));

            Logger.WriteLine(" DefaultValue for MissedCallNotification: " + Registry.GetDwordValue("MissedCallNotification", 0));

            Logger.WriteLine(" DefaultValue for missedcall.RedRgbValue: " + Registry.GetDwordValue("MissedCallAlert", "Red", 0));
            Logger.WriteLine(" DefaultValue for missedcall.GreenRgbValue: " + Registry.GetDwordValue("MissedCallAlert", "Green", 0));
            Logger.WriteLine(" DefaultValue for missedcall.BlueRgbValue: " + Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue));
        }

        /// <summary>
        /// Needs busylight assigned, because with no stored brightness it asks the SDK whether an
        /// Omega light is connected.
        /// </summary>
        internal void SetBrightness()
        {
            int brightness = Registry.GetDwordValue("DefaultBrightness", -1);

            // Any value from 0 upward is cast to the brightness enum with no range check. A number
            // matching none of High, Normal or Low leaves BusylightDefaults with its field
            // initialisers, which equal the High set.
            if (brightness >= 0)
            {
                // Brightness value has been manually set - use the associated defaults
                defaultvalues = new BusylightDefaults((BusylightBrigthness)brightness);
                selectedBrightness = (BusylightBrigthness)brightness;
            }
            else
            {
                // Set default brightness and values

                if (busylight.IsOmegaConnected)
                {
                    defaultvalues = new BusylightDefaults(BusylightBrigthness.High);
                    selectedBrightness = BusylightBrigthness.High;
                }
                else
                {
                    defaultvalues = new BusylightDefaults(BusylightBrigthness.Normal);
                    selectedBrightness = BusylightBrigthness.Normal;
                }
            }
        }


        /// <summary>
        /// Must run after SetBrightness because it writes into the object SetBrightness creates.
        /// BusylightDefaults never sets volume itself, so this is what ties the default volume to
        /// the light type: 25 for an Omega light and 75 otherwise.
        /// </summary>
        private void SetDefaultVolume()
        {
            if (busylight.IsOmegaConnected)
            {
                defaultvalues.default_volume = 25;
            }
            else
            {
                defaultvalues.default_volume = 75;
            }
        }


        /// <summary>
        /// Matching is exact and case-sensitive. Any unlisted string, including null, falls to the
        /// default branch and shows Away.
        /// </summary>
        internal void DriveBusylight(string NewPresence)
        {
            switch (NewPresence)
            {
                case "Available":
                    Available();
                    break;

                case "Away":
                    Away();
                    break;

                // These four strings all share one colour and event name.
                case "DoNotDisturb":
                case "BusinessTrip":
                case "Out of office": // Just in case
                case "Custom 2":
                    doNotDisturb();
                    break;

                case "Lunch":
                case "Custom 1":
                    Lunch();
                    break;

                case "Connected":
                    BusyInCallSequence();
                    break;

                // Ringing and BusyInCallSequence ignore repeats, so sending the same string twice
                // changes nothing for them, while the other branches resend on each call.
                case "Ringing":
                    Ringing();
                    break;

                case "Dialing":
                    BusyInCallSequence();
                    break;

                case "Off":
                    Off();
                    break;
                default:
                    Away(); //Let's catch oddballs here!
                    break;
            }
        }
    }
}
