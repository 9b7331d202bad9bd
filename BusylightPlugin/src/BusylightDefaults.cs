/*
 * Holds the fallback colour, pulse-step and volume values that BusyLight uses when the registry
 * has no stored value. The field initializers hold the High set. The constructor overwrites them
 * with the High, Normal or Low set, and for a value matching none of these it keeps the
 * initializers. The constructor never sets default_volume, which stays 75 until
 * BusyLight.SetDefaultVolume overwrites it after construction. A static table maps BRIVOLIA phone
 * profile ids to presence names of the kind BusyLight.DriveBusylight switches on.
 */
using System.Collections.Generic;
using MyPhonePlugins;

namespace Busylight_BRIVOLIA
{
    /// <summary>
    /// Class for the default busylight values.
    /// </summary>
    class BusylightDefaults
    {
       
        // dbusy
        internal int default_busy_red = 100;

        // dAvailable
        internal int default_Available_green = 100;

        // dringing
        internal int default_ringing_blue = 100;

        //BusyInCallSequence
        internal int default_IMAlert_blue = 100;
        /// <summary>
        /// Blue fallback for the missed-call flash colour; it stays 100 at Normal and drops to 50
        /// only at Low.
        /// </summary>
        internal int default_missedConversationAlert_blue = 100;

        // daway
        internal int default_away_red = 100;
        /// <summary>
        /// Away falls back to a mix of red and green with blue 0; BusyLight.Lunch also records Away
        /// as its state but uses the separate lunch values below.
        /// </summary>
        internal int default_away_green = 100;

        // ddnd
        internal int default_dnd_red = 67;
        /// <summary>
        /// Do-not-disturb has fallbacks on all three channels.
        /// </summary>
        internal int default_dnd_green = 2;
        internal int default_dnd_blue = 100;

        // dBusyInACall - start values
        internal int default_busyincall_red = 100;

        /// <summary>
        /// Seven pulse steps rise to a peak at step 4 and fall again; in each set step 4 equals
        /// default_busyincall_red (100, 50 or 25).
        /// </summary>
        internal int default_busyincall_step1 = 4;
        internal int default_busyincall_step2 = 40;
        internal int default_busyincall_step3 = 85;
        internal int default_busyincall_step4 = 100;
        internal int default_busyincall_step5 = 85;
        internal int default_busyincall_step6 = 45;
        internal int default_busyincall_step7 = 12;

        /// <summary>
        /// Replaced by BusyLight.SetDefaultVolume with 25 or 75, depending on the connected device.
        /// </summary>
        internal int default_volume = 75;

        internal int default_lunch_green = 100;
        internal int default_lunch_blue = 13;

        /// <summary>
        /// Sets every colour and step field for the given brightness; default_volume is left as
        /// initialised.
        /// </summary>
        internal BusylightDefaults(BusylightBrigthness brightness)
        {
            switch (brightness)
            {
                // Repeats the initializer values, so High and an unmatched brightness give the
                // same results.
                case BusylightBrigthness.High:
                    default_busy_red = 100;
                    // dAvailable
                    default_Available_green = 100;

                    // dringing
                    default_ringing_blue = 100;

                    //BusyInCallSequence
                    default_IMAlert_blue = 100;
                    default_missedConversationAlert_blue = 100;

                    // daway
                    default_away_red = 100;
                    default_away_green = 100;

                    // ddnd
                    default_dnd_red = 67;
                    default_dnd_green = 2;
                    default_dnd_blue = 100;

                    // dBusyInACall - start values
                    default_busyincall_red = 100;

                    default_busyincall_step1 = 4;
                    default_busyincall_step2 = 40;
                    default_busyincall_step3 = 85;
                    default_busyincall_step4 = 100;
                    default_busyincall_step5 = 85;
                    default_busyincall_step6 = 45;
                    default_busyincall_step7 = 12;

                    default_lunch_green = 100;
                    default_lunch_blue = 13;

                    break;
                // Most channels are half of High, but the missed-call blue stays 100 and the away
                // and lunch values are scaled separately (18 and 16 for away, 50 and 6 for lunch).
                case BusylightBrigthness.Normal:
                    default_busy_red = 50;
                    // dAvailable
                    default_Available_green = 50;

                    // dringing
                    default_ringing_blue = 50;

                    //BusyInCallSequence
                    default_IMAlert_blue = 50;

                    default_missedConversationAlert_blue = 100;

                    // daway
                    default_away_red = 18;
                    default_away_green = 16;

                    // ddnd
                    default_dnd_red = 40;
                    default_dnd_green = 1;
                    default_dnd_blue = 60;

                    // dBusyInACall - start values
                    default_busyincall_red = 50;

                    default_busyincall_step1 = 7;
                    default_busyincall_step2 = 21;
                    default_busyincall_step3 = 36;
                    default_busyincall_step4 = 50;
                    default_busyincall_step5 = 36;
                    default_busyincall_step6 = 21;
                    default_busyincall_step7 = 10;

                    default_lunch_green = 50;
                    default_lunch_blue = 6;

                    break;
                // Most channels are a quarter of High; the missed-call blue is 50.
                case BusylightBrigthness.Low:
                    default_busy_red = 25;
                    // dAvailable
                    default_Available_green = 25;

                    // dringing
                    default_ringing_blue = 25;

                    //BusyInCallSequence
                    default_IMAlert_blue = 25;
                    default_missedConversationAlert_blue = 50;

                    // daway
                    default_away_red = 9;
                    default_away_green = 8;

                    // ddnd
                    default_dnd_red = 20;
                    default_dnd_green = 1;
                    default_dnd_blue = 30;

                    // dBusyInACall - start values
                    default_busyincall_red = 25;

                    default_busyincall_step1 = 3;
                    default_busyincall_step2 = 10;
                    default_busyincall_step3 = 18;
                    default_busyincall_step4 = 25;
                    default_busyincall_step5 = 18;
                    default_busyincall_step6 = 10;
                    default_busyincall_step7 = 5;

                    default_lunch_green = 25;
                    default_lunch_blue = 4;

                    break;
                // An unmatched brightness keeps the High values from the field initializers.
                default:
                    break;
            }
        }

        /// <summary>
        /// Keys are the BRIVOLIA phone profile ids cast to int; each value is a presence name that
        /// DriveBusylight handles, with BusinessTrip taking the do-not-disturb path.
        /// </summary>
        internal static Dictionary<int, string> _brivolia_profile_mapping = new Dictionary<int, string>()
        {
            { (int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.Available, "Available" },
            { (int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.Away, "Away" },
            { (int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.DoNotDisturb, "DoNotDisturb" },
            { (int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.Lunch, "Lunch" },
            { (int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.BusinessTrip, "BusinessTrip" }
        };
    }
}
