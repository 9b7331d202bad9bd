/*
 * Turns presence and call-state names into commands for a Kuando busylight, with colours and
 * sounds read from the registry. The constructor calls ResetDevice, which creates the SDK object,
 * subscribes to its events and names the event type for each kind of light action. It then calls
 * SetBrightness, which builds the BusylightDefaults every later colour lookup falls back on, and
 * then SetDefaultVolume. DriveBusylight maps a name to one state method. Each state method records
 * _actualPresence, reads its RGB values and shows a steady light, a flash over the missed-call
 * colour, a pulse or a sound alert. The first hub-mode change with a connected hub registers the
 * data source and priorities, and every hub-mode change is passed on as BusyLightChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Busylight;

namespace Busylight_BRIVOLIA
{
    class BusyLight
    {
        /// <summary>
        /// Values kept in _actualPresence; Ringing compares against it to skip repeats and to see
        /// whether the user was Away, and BusyInCallSequence compares against it to skip repeats.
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
        /// Created by SetBrightness and null before that; every colour, step and volume fallback in
        /// this class reads from it, so no state method may run before ResetDevice.
        /// </summary>
        internal BusylightDefaults defaultvalues;
        /// <summary>
        /// Static, so one value is shared by every instance; when true, Available, Away, Lunch and
        /// doNotDisturb flash the MissedCallAlert colour over their state colour instead of showing
        /// a steady light.
        /// </summary>
        internal static bool MissedSignalling = false;
        /// <summary>
        /// Mirrors the brightness that SetBrightness used to build defaultvalues.
        /// </summary>
        internal BusylightBrigthness selectedBrightness;
        /// <summary>
        /// Replaced by each ResetDevice call, which also attaches this class's handlers to the new
        /// object; the state methods check it for null before use.
        /// </summary>
        internal KuandoSDK busylight;
        /// <summary>
        /// Raised through busylight_BusyLightChanged, both when the SDK reports a light change and
        /// after every hub-mode change.
        /// </summary>
        internal event Action BusyLightChanged;

        internal int default_IM_volume = 100;

        /// <summary>
        /// Null until the first state method runs; null never equals Ringing or BusyInCallSequence,
        /// so the first call to either of them always goes through.
        /// </summary>
        private PresenceState? _actualPresence = null;
        private string _brivolia_ActualPresencestate = string.Empty;
        internal static readonly string product_name = "BRIVOLIA";

        /// <summary>
        /// Describes this data source to the hub. The Presence names include the strings that
        /// Light, ColorWithFlash and Pulse are given below ("Available", "Away", "Do-Not-Disturb",
        /// "Lunch", "On-The-Phone"), and the Alert names are those used by Ringing ("Call Alert")
        /// and SetSoundCheck ("Test").
        /// </summary>
        BusylightHubDataSourceParameter bls_BRIVOLIA = new BusylightHubDataSourceParameter()
        {
            DataSourceName = product_name,
            eventnames = new Dictionary<string, BusylightEventType>()
            {
                {
                    "Presence",
                    new BusylightEventType()
                    { IsAlertPriority = true, 
                        EventNames= new List<string>() { "Available", "Busy", "On-The-Phone", "Away", "Do-Not-Disturb","Lunch","BusinessTrip"}   }
                },
                {
                    "Alert",
                    new BusylightEventType()
                    { IsAlertPriority = true, EventNames= new List<string>() { "Call Alert", "Test"}   }
                },
            },
        };



        /// <summary>
        /// Initial hub priority for the Alert event type, marked as alert priority, with an empty
        /// event-name list; it is registered only once, in Busylight_OnHubModeChanged.
        /// </summary>
        BusylightHubPriorityParameter priority_Alert = new BusylightHubPriorityParameter()
        {
            enabled = true,
            IsAlertPriority = true,
            sender = product_name,
            eventtype = "Alert",
            eventnames = new List<string>()
        };
        /// <summary>
        /// Initial hub priority for the Presence event type; it differs from priority_Alert in the
        /// event type and in not being an alert priority.
        /// </summary>
        BusylightHubPriorityParameter priority_Presence = new BusylightHubPriorityParameter()
        {
            enabled = true,
            IsAlertPriority = false,
            sender = product_name,
            eventtype = "Presence",
            eventnames = new List<string>()
        };

        /// <summary>
        /// Constructor for BusyLight. It calls the method for the initial Busylight setup. 
        /// </summary>
        internal BusyLight()
        {
            // create Busylight
            ResetDevice();
            // Must follow ResetDevice, because the logged fallbacks read defaultvalues, which
            // SetBrightness creates during ResetDevice.
            LogDefaultValues();
        }



        /// <summary>
        /// Stays true until a hub-mode change finds the hub connected, so registration is attempted
        /// at each change until it succeeds and then never again; ResetDevice does not set it back.
        /// </summary>
        private bool firsthubchangedcall = true;
        /// <summary>
        /// Sets the Busylight to its initial state. Assumes that the Busylight does currently not
        /// show any color.
        /// Will always be called, whether a busylight is connected or not.
        /// </summary>
        internal void ResetDevice()
        {
            Logger.WriteLine("Busylight.ResetDevice called");

            // Each call makes a new SDK object; the handlers and event-type names below are
            // attached to that object only.
            busylight = new KuandoSDK(true, product_name);
            busylight.OnBusylightChanged += busylight_BusyLightChanged;
            busylight.OnHubModeChanged += Busylight_OnHubModeChanged;
            busylight.mydatasource = product_name;
            // Alert and Jingle actions go out under the "Alert" type and Light, Pulse and
            // ColorWithFlash actions under "Presence", the two keys declared in bls_BRIVOLIA;
            // Ringing briefly switches PulseEventType and sets it back.
            busylight.AlertEventType = "Alert";
            busylight.LightEventType = "Presence";
            busylight.PulseEventType = "Presence";
            busylight.ColorWithFlashEventType = "Presence";
            busylight.JingleEventType = "Alert";
            busylight.AutomaticEndEventMode = true;
            // Order matters: SetBrightness creates defaultvalues and SetDefaultVolume writes into
            // it, so swapping the two calls would dereference null on first construction; both
            // read IsOmegaConnected from the object created just above.
            SetBrightness();
            SetDefaultVolume();
        }

        /// <summary>
        /// On the first change that sees a connected hub, registers bls_BRIVOLIA and both
        /// priorities, waits, and clears the flag; with no hub connected it only forwards the
        /// change. Either way, listeners of BusyLightChanged are told.
        /// </summary>
        private void Busylight_OnHubModeChanged()
        {
            if (firsthubchangedcall)
            {
                if (busylight.IsHubConnected)
                {
                    firsthubchangedcall = false;

                    busylight.RegisterDataSource(bls_BRIVOLIA);

                    busylight.CreateInitialPriority(priority_Alert);
                    busylight.CreateInitialPriority(priority_Presence);

                    // Blocks the thread that raised OnHubModeChanged for one second, so
                    // BusyLightChanged listeners run only after the pause that follows
                    // registration.
                    System.Threading.Thread.Sleep(1000);
                     
                }
            }
            // Runs on every hub-mode change, connected or not; the plugin subscribes
            // SynchronizeProfile to BusyLightChanged, so this re-applies the active profile.
            busylight_BusyLightChanged();
        }


        /// <summary>
        /// Sets the light to the "available" color.
        /// </summary>
        internal void Available()
        {
            Logger.WriteLine("Busylight.Available called");

            // Recorded before the device check, so the state changes even when busylight is null.
            _actualPresence = PresenceState.Available;


            if (busylight != null)
            {
                Logger.WriteLine("Busylight.Available device found, proceeding");


                // Green falls back to the brightness default and red and blue to 0; with no stored
                // values and Normal brightness this gives red 0, green 50, blue 0.
                BusylightColor blc_Light = new BusylightColor();
                blc_Light.BlueRgbValue = Registry.GetDwordValue("Available","Blue",0);
                blc_Light.RedRgbValue = Registry.GetDwordValue("Available", "Red", 0);
                blc_Light.GreenRgbValue = Registry.GetDwordValue("Available", "Green", defaultvalues.default_Available_green);

                // Built on every call but used only when MissedSignalling is true; blue falls back
                // to default_missedConversationAlert_blue (100 at Normal, 50 at Low).
                BusylightColor blc_MissedCall = new BusylightColor();
                blc_MissedCall.BlueRgbValue = Registry.GetDwordValue("MissedCallAlert","Blue", defaultvalues.default_missedConversationAlert_blue);
                blc_MissedCall.RedRgbValue = Registry.GetDwordValue("MissedCallAlert", "Red", 0);
                blc_MissedCall.GreenRgbValue = Registry.GetDwordValue("MissedCallAlert", "Green", 0);

                if (MissedSignalling)
                {
                    busylight.ColorWithFlash(blc_Light, blc_MissedCall, "Available");
                }
                else
                {
                    busylight.Light(blc_Light, "Available");
                }


            }
            else
            {
                Logger.WriteLine("Busylight.Available no device found.");
            }
        }

        /// <summary>
        /// Sets the light to the "ringing" color.
        /// If the light is already in ringing color mode it does not perform any light action.
        /// </summary>
        internal void Ringing()
        {
            Logger.WriteLine("Busylight.Ringing called");


            // Repeat guard: a second Ringing in a row does nothing until another state method has
            // changed _actualPresence.
            if (_actualPresence != PresenceState.Ringing)
            {
                // Read before the next line overwrites the previous state, because muting depends
                // on whether the user was Away before the call rang.
                bool actualPresenceIsAway = (_actualPresence == PresenceState.Away);
                _actualPresence = PresenceState.Ringing;
                if (busylight != null)
                {
                    Logger.WriteLine("Busylight.Ringing device found, proceeding");


                    BusylightColor blc_Light = new BusylightColor();
                    blc_Light.BlueRgbValue   = Registry.GetDwordValue("Ringing","Blue", defaultvalues.default_ringing_blue);
                    blc_Light.RedRgbValue    = Registry.GetDwordValue("Ringing", "Red", 0);
                    blc_Light.GreenRgbValue  = Registry.GetDwordValue("Ringing", "Green", 0);

                    // Any stored value above 0 enables muting; a missing value falls back to 0,
                    // which leaves it off.
                    var muteOnAway = Registry.GetDwordValue("MuteOnAway", 0)>0;
                    // Muted path: a silent pulse sent under the Alert type with the "Call Alert"
                    // name; PulseEventType is set back to Presence at once, so later pulses such
                    // as DoPulseinACall go out as Presence again.
                    if (actualPresenceIsAway && muteOnAway)
                    {
                        busylight.PulseEventType = "Alert";
                        busylight.Pulse(blc_Light, "Call Alert");
                        busylight.PulseEventType = "Presence";
                    }
                    else
                    {
                        
                        // The stored numbers are cast straight to the SDK enums; the volume
                        // fallback is default_volume, which SetDefaultVolume sets to 25 or 75.
                        BusylightVolume volume = (BusylightVolume) Registry.GetDwordValue("Volume", defaultvalues.default_volume);
                        BusylightSoundClip soundclip = (BusylightSoundClip) Registry.GetDwordValue("SoundClip", 5);
                        // The stored value is multiplied by 8, so a stored 10 gives 80 and Alert2
                        // is called with 80; a stored 0 or a missing value gives 0, which chooses
                        // plain Alert.
                        int ringingAlertLength = Registry.GetDwordValue("MaxRingingAlertLength", 0) * 8;
                        if (ringingAlertLength == 0)
                        {
                            busylight.Alert(blc_Light, soundclip, volume, "Call Alert");
                        }
                        else
                        {
                            // Alert2 takes a byte, so results above 255 are held at 255. For
                            // example, a stored 40 gives 255.
                            busylight.Alert2(blc_Light, soundclip, volume,(byte)Math.Min(ringingAlertLength, 255), "Call Alert");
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
        /// Sets the light to the "away" color.
        /// </summary>
        internal void Away()
        {
            Logger.WriteLine("Busylight.Away called");

            // Recorded before the device check; a Ringing that follows sees Away and can mute.
            _actualPresence = PresenceState.Away;

            if (busylight != null)
            {
                Logger.WriteLine("Busylight.Away device found, proceeding");

                BusylightColor blc_Light = new BusylightColor();
                // Only red and green have brightness defaults; with no stored values and Normal
                // brightness this gives red 18, green 16, blue 0.
                blc_Light.BlueRgbValue = Registry.GetDwordValue("Away", "Blue", 0);
                blc_Light.RedRgbValue =  Registry.GetDwordValue("Away", "Red", defaultvalues.default_away_red);
                blc_Light.GreenRgbValue =  Registry.GetDwordValue("Away", "Green", defaultvalues.default_away_green);

                BusylightColor blc_MissedCall = new BusylightColor();
                blc_MissedCall.BlueRgbValue = Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue);
                blc_MissedCall.RedRgbValue = Registry.GetDwordValue("MissedCallAlert", "Red", 0);
                blc_MissedCall.GreenRgbValue = Registry.GetDwordValue("MissedCallAlert", "Green", 0);

                if (MissedSignalling)
                {
                    busylight.ColorWithFlash(blc_Light, blc_MissedCall, "Away");
                }
                else
                {
                    busylight.Light( blc_Light,"Away");
                }
            }
            else
            {
                Logger.WriteLine("Busylight.Away no device found.");
            }
        }

        /// <summary>
        /// Uses the Lunch colours and the Lunch event name but records the state as Away. A call
        /// that rings during lunch therefore counts as away, which mutes it when MuteOnAway is
        /// set.
        /// </summary>
        internal void Lunch()
        {
            Logger.WriteLine("Busylight.Lunch called");

            _actualPresence = PresenceState.Away;

            if (busylight != null)
            {
                Logger.WriteLine("Busylight.Away device found, proceeding");

                BusylightColor blc_Light = new BusylightColor();
                // Lunch has its own registry section and its own green and blue defaults; with
                // Normal brightness and no stored values it shows red 0, green 50, blue 6.
                blc_Light.BlueRgbValue = Registry.GetDwordValue("Lunch", "Blue", defaultvalues.default_lunch_blue);
                blc_Light.RedRgbValue = Registry.GetDwordValue("Lunch", "Red", 0);
                blc_Light.GreenRgbValue = Registry.GetDwordValue("Lunch", "Green", defaultvalues.default_lunch_green);

                BusylightColor blc_MissedCall = new BusylightColor();
                blc_MissedCall.BlueRgbValue = Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue);
                blc_MissedCall.RedRgbValue = Registry.GetDwordValue("MissedCallAlert", "Red", 0);
                blc_MissedCall.GreenRgbValue = Registry.GetDwordValue("MissedCallAlert", "Green", 0);

                if (MissedSignalling)
                {
                    busylight.ColorWithFlash(blc_Light, blc_MissedCall, "Lunch");
                }
                else
                {
                    busylight.Light(blc_Light, "Lunch");
                }
            }
            else
            {
                Logger.WriteLine("Busylight.Lunch no device found.");
            }
        }

        /// <summary>
        /// Sets the light to the "off" mode.
        /// </summary>
        internal void Off()
        {
            Logger.WriteLine("Busylight.Off called");

            // Unknown matches neither repeat guard and is not Away, so a following Ringing always
            // alerts with sound.
            _actualPresence = PresenceState.Unknown;


            if (busylight != null)
            {
                Logger.WriteLine("Busylight.Off device found, proceeding");
                BusylightColor blc_Light = new BusylightColor();
                blc_Light.BlueRgbValue = Registry.GetDwordValue("Off", "Blue", 0); 
                blc_Light.RedRgbValue =  Registry.GetDwordValue("Off", "Red", 0);
                blc_Light.GreenRgbValue =  Registry.GetDwordValue("Off", "Green", 0);
                // The light is turned off through the SDK's Off call.
                busylight.Off();
                
            }
            else
            {
                Logger.WriteLine("Busylight.Off no device found.");
            }


        }

        /// <summary>
        /// Sets the light to the "do not disturb" color mode.
        /// </summary>
        internal void doNotDisturb()
        {
            Logger.WriteLine("Busylight.doNotDisturb called");

            // Recorded before the device check, like the other state methods.
            _actualPresence = PresenceState.DoNotDisturb;

            if (busylight != null)
            {
                Logger.WriteLine("Busylight.doNotDisturb device found, proceeding");

                BusylightColor blc_Light = new BusylightColor();
                // All three channels have brightness defaults; with Normal brightness and no
                // stored values this gives red 40, green 1, blue 60.
                blc_Light.BlueRgbValue = Registry.GetDwordValue("DoNotDisturb", "Blue", defaultvalues.default_dnd_blue);
                blc_Light.RedRgbValue =  Registry.GetDwordValue("DoNotDisturb", "Red", defaultvalues.default_dnd_red);
                blc_Light.GreenRgbValue = Registry.GetDwordValue("DoNotDisturb", "Green", defaultvalues.default_dnd_green);

                BusylightColor blc_MissedCall = new BusylightColor();
                blc_MissedCall.BlueRgbValue = Registry.GetDwordValue("MissedCallAlert", "Blue", defaultvalues.default_missedConversationAlert_blue);
                blc_MissedCall.RedRgbValue = Registry.GetDwordValue("MissedCallAlert", "Red", 0);
                blc_MissedCall.GreenRgbValue = Registry.GetDwordValue("MissedCallAlert", "Green", 0);

                if (MissedSignalling)
                {
                    busylight.ColorWithFlash(blc_Light, blc_MissedCall, "Do-Not-Disturb");
                }
                else
                {
                    busylight.Light(blc_Light, "Do-Not-Disturb");
                }

            }
            else
            {
                Logger.WriteLine("Busylight.doNotDisturb no device found.");
            }
        }

        /// <summary>
        /// Sets the light to the "occupied" color, either as a pulse or as a steady light.
        /// If the light is already in "occupied" mode it does not perform any light action.
        /// </summary>
        internal void BusyInCallSequence()
        {
            Logger.WriteLine("Busylight.BusyInCallSequence called");

            // Repeat guard: Connected and Dialing both map here, so a Dialing followed by
            // Connected lights the device only once.
            if (_actualPresence != PresenceState.BusyInCallSequence)
            {
                _actualPresence = PresenceState.BusyInCallSequence;
                if (busylight != null)
                {
                    Logger.WriteLine("Busylight.BusyInCallSequence device found, proceeding");

                    BusylightColor blc_Light = new BusylightColor();
                    blc_Light.BlueRgbValue =   Registry.GetDwordValue("BusyInCallSequence", "Blue", 0);
                    blc_Light.RedRgbValue =  Registry.GetDwordValue("BusyInCallSequence", "Red", defaultvalues.default_busyincall_red);
                    blc_Light.GreenRgbValue =  Registry.GetDwordValue("BusyInCallSequence", "Green", 0);
                    // The compare is exact and case-sensitive: only "Pulse", which is also the
                    // fallback, starts the pulse sequence, and any other stored text gives a
                    // steady light in blc_Light.
                    string colorMode = Registry.GetStringValue("BusyInACallColor", "Pulse");
                    if (colorMode.Equals("Pulse"))
                    {
                        // DoPulseinACall reads the same BusyInCallSequence colour from the
                        // registry on its own, so blc_Light does not reach the pulse path.
                        DoPulseinACall();
                    }
                    else
                    {
                        busylight.Light(blc_Light, "On-The-Phone");
                    }

                }
                else
                {
                    Logger.WriteLine("Busylight.BusyInCallSequence no device found.");
                }
            }
        }

        /// <summary>
        /// Builds a seven-step pulse from the BusyInCallSequence registry section, falling back to
        /// the brightness defaults; at Normal brightness that is red 50 with steps 7, 21, 36, 50,
        /// 36, 21, 10. It neither checks busylight for null nor sets _actualPresence;
        /// BusyInCallSequence does both before calling it.
        /// </summary>
        internal void DoPulseinACall()
        {
            Logger.WriteLine("Busylight.DoPulseinACall called");

            PulseSequence mypulse = new PulseSequence()
            {
                Color = new BusylightColor()
                {
                    RedRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Red", defaultvalues.default_busyincall_red),
                    GreenRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Green", 0),
                    BlueRgbValue = Registry.GetDwordValue("BusyInCallSequence", "Blue", 0)
                },
                Step1 = Registry.GetDwordValue("BusyInCallSequence", "Step1", defaultvalues.default_busyincall_step1),
                Step2 = Registry.GetDwordValue("BusyInCallSequence", "Step2", defaultvalues.default_busyincall_step2),
                Step3 = Registry.GetDwordValue("BusyInCallSequence", "Step3", defaultvalues.default_busyincall_step3),
                Step4 = Registry.GetDwordValue("BusyInCallSequence", "Step4", defaultvalues.default_busyincall_step4),
                Step5 = Registry.GetDwordValue("BusyInCallSequence", "Step5", defaultvalues.default_busyincall_step5),
                Step6 = Registry.GetDwordValue("BusyInCallSequence", "Step6", defaultvalues.default_busyincall_step6),
                Step7 = Registry.GetDwordValue("BusyInCallSequence", "Step7", defaultvalues.default_busyincall_step7)
            };
            // Sent under PulseEventType, which is "Presence" except for the brief switch inside
            // Ringing.
            busylight.Pulse(mypulse, "On-The-Phone");
        }



        /// <summary>
        ///  This event is emitted by the Busylight SDK if the light color is changed on the Busylight device.
        /// </summary>
        void busylight_BusyLightChanged()
        {
            // A C# event with no subscribers is null, so the check skips raising it until someone
            // subscribes.
            if (BusyLightChanged != null)
            {
                BusyLightChanged();
            }
        }

        /// <summary>
        /// determines if a busylight is attached to the computer or not
        /// </summary>
        internal Boolean BusyLightExists
        {
            // Reads IsLightSupported from the current SDK object, so the answer follows the object
            // made by the latest ResetDevice.
            get
            {
                if (busylight.IsLightSupported)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Passes the SDK object's sound-support flag through unchanged.
        /// </summary>
        internal Boolean IsSoundSupported { get { return busylight.IsSoundSupported; }}
            
        /// <summary>
        /// method just for testing
        /// </summary>
        internal void SetSoundCheck(bool playSound)
        {
            Logger.WriteLine("Busylight.SetSoundCheck called");

            // Read on every call, but used only when playSound is true.
            BusylightSoundClip selectedSoundClip = (BusylightSoundClip)Registry.GetDwordValue("SoundClip", 5);

            if (playSound)
            {
                // The test uses the same SoundClip fallback as Ringing, 5, so with no stored
                // clip it plays the ring sound.
                int volume = Registry.GetDwordValue("Volume", defaultvalues.default_volume);
                // Red light with the selected clip and volume, sent under the "Test" name, which
                // bls_BRIVOLIA lists under Alert.
                busylight.AlertAndReturn(
                   Busylight.BusylightColor.Red,
                   selectedSoundClip, (BusylightVolume)volume, "Test"
                   );
                // Blocks the calling thread for five seconds after starting the test alert.
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Internal method to log default settings
        /// </summary>
        internal void LogDefaultValues()
        {
            // The -1 fallback shows whether a brightness is stored; SetBrightness treats any
            // negative value as none stored. The colour, step and volume lookups below use the
            // same keys and fallbacks as the state methods, so the log shows the values those
            // methods would use.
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

            Logger.WriteLine(" value for BusyInACallColor: " + Registry.GetStringValue("BusyInACallColor","Pulse"));

            Logger.WriteLine(" DefaultValue for ringing.RedRgbValue: " + Registry.GetDwordValue("Ringing", "Red", 0));
            Logger.WriteLine(" DefaultValue for ringing.GreenRgbValue: " + Registry.GetDwordValue("Ringing", "Green", 0));
            Logger.WriteLine(" DefaultValue for ringing.BlueRgbValue: " + Registry.GetDwordValue("Ringing", "Blue", defaultvalues.default_ringing_blue));

            Logger.WriteLine(" DefaultValue for flash.RedRgbValue: " + Registry.GetDwordValue("MissedCallAlert", "Red", 0));
            Logger.WriteLine(" DefaultValue for flash.GreenRgbValue: " + Registry.GetDwordValue("MissedCallAlert", "Green",0));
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
        /// Activate the setting "BusylightBrigthness" from the registry
        /// </summary>
        internal void SetBrightness()
        {
            // A stored value of 0 or more is cast to the brightness enum as it is; a value that
            // matches no case in BusylightDefaults keeps that class's field initializers, which
            // equal the High set.
            int brightness = Registry.GetDwordValue("DefaultBrightness", -1);
            if (brightness >= 0)
            {
                defaultvalues = new BusylightDefaults((BusylightBrigthness)brightness);
                selectedBrightness = (BusylightBrigthness)brightness;
            }
            else if (busylight.IsOmegaConnected) 
            { 
                // With nothing stored, a device reporting IsOmegaConnected gets High brightness
                // defaults; any other device gets Normal.
                defaultvalues = new BusylightDefaults(BusylightBrigthness.High);
                selectedBrightness = BusylightBrigthness.High;
            }
            else 
            { 
                defaultvalues = new BusylightDefaults(BusylightBrigthness.Normal);
                selectedBrightness = BusylightBrigthness.Normal;
            }                

        }

        /// <summary>
        /// Sets the default volume depending on the connected device
        /// </summary>
        private void SetDefaultVolume()
        {       
            // Overwrites default_volume in the BusylightDefaults just created, so it must run
            // after SetBrightness; Ringing and SetSoundCheck use this value when no Volume is
            // stored.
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
        /// Matching is exact and case-sensitive: profile names and call-state names from the plugin
        /// arrive here. Several names share a state method, and any name not listed, including
        /// "available" in lower case or null, falls to the default and shows Away.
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
                case "DoNotDisturb":
                case "BusinessTrip":
                case "Out of office":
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
                    Away();
                    break;
            }

        }


    }
}
