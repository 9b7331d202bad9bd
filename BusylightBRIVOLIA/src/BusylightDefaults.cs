/*
 * Holds the fallback intensities used when no colour, pulse step or volume is stored, in three
 * sets chosen by brightness, plus a lookup from BRIVOLIA phone profile numbers to presence
 * strings. BusyLight creates one instance in SetBrightness and reads its fields from each state
 * method and from LogDefaultValues. The field initialisers equal the High set, so they remain for
 * any brightness value outside High, Normal and Low. The constructor never touches default_volume,
 * which BusyLight.SetDefaultVolume sets afterwards.
 */
using System.Collections.Generic;

namespace Busylight_BRIVOLIA
{
    class BusylightDefaults
    {
        internal int default_busy_red = 100;
        internal int default_Available_green = 100;
        internal int default_ringing_blue = 100;
        internal int default_IMAlert_blue = 100;
        internal int default_missedConversationAlert_blue = 100;
        internal int default_away_red = 100;
        internal int default_away_green = 100;
        /// <summary>
        /// The do-not-disturb colour is mostly red and blue with a trace of green at every level,
        /// for example 40, 1, 60 at Normal.
        /// </summary>
        internal int default_dnd_red = 67;
        internal int default_dnd_green = 2;
        internal int default_dnd_blue = 100;
        internal int default_busyincall_red = 100;
        /// <summary>
        /// Steps 1 to 7 of the in-call pulse. Step 4 equals default_busyincall_red at every level
        /// (100, 50, 25), so the pulse peaks at the steady in-call red.
        /// </summary>
        internal int default_busyincall_step1 = 4;
        internal int default_busyincall_step2 = 40;
        internal int default_busyincall_step3 = 85;
        internal int default_busyincall_step4 = 100;
        internal int default_busyincall_step5 = 85;
        internal int default_busyincall_step6 = 45;
        internal int default_busyincall_step7 = 12;
        /// <summary>
        /// Left unchanged by the constructor, and SetDefaultVolume overwrites it with 25 or 75
        /// after construction.
        /// </summary>
        internal int default_volume = 75;
        internal int default_lunch_green = 100;
        internal int default_lunch_blue = 13;

        /// <summary>
        /// Maps BRIVOLIA phone profile numbers to the presence strings that DriveBusylight accepts.
        /// Duplicate enum values would throw when the type is first used.
        /// </summary>
        internal static Dictionary<int, string> _brivolia_profile_mapping = new Dictionary<int, string>
        {
            {(int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.Available, "Available"},         
            {(int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.Away, "Away"},                   
            {(int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.DoNotDisturb, "DoNotDisturb"},   
            {(int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.Lunch, "Lunch"},                 
            {(int)PresenceProviders.Presence._BRIVOLIA.PhoneProfile.BusinessTrip, "BusinessTrip"}    
        };

        /// <summary>
        /// Overwrites every colour and step field for the chosen level, and Low is about half of
        /// Normal. For example, in-call red 50 becomes 25, the pulse 7, 50, 10 becomes 3, 25, 5,
        /// and the missed-call blue drops from 100 to 50. With no default branch, any other level
        /// keeps the initialisers.
        /// </summary>
        internal BusylightDefaults(BusylightBrigthness brightness)
        {
            switch (brightness)
            {
                case BusylightBrigthness.High:
                    default_busy_red = 100;
                    default_Available_green = 100;
                    default_ringing_blue = 100;
                    default_IMAlert_blue = 100;
                    default_missedConversationAlert_blue = 100;
                    default_away_red = 100;
                    default_away_green = 100;
                    default_dnd_red = 67;
                    default_dnd_green = 2;
                    default_dnd_blue = 100;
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

                // BusyLight picks Normal when nothing is stored and no Omega light is connected.
                case BusylightBrigthness.Normal:
                    default_busy_red = 50;
                    default_Available_green = 50;
                    default_ringing_blue = 50;
                    default_IMAlert_blue = 50;
                    default_missedConversationAlert_blue = 100; // Red would be better, but decided to keep it consistent.
                    default_away_red = 18;
                    default_away_green = 16;
                    default_dnd_red = 40;
                    default_dnd_green = 1;
                    default_dnd_blue = 60;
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

                case BusylightBrigthness.Low:
                    default_busy_red = 25;
                    default_Available_green = 25;
                    default_ringing_blue = 25;
                    default_IMAlert_blue = 25;
                    default_missedConversationAlert_blue = 50;  // Red would be better, but decided to keep it consistent.
                    default_away_red = 9;
                    default_away_green = 8;
                    default_dnd_red = 20;
                    default_dnd_green = 1;
                    default_dnd_blue = 30;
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
            }
        }
    }
}
