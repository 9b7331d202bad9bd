/*
 * Carries an old and a new profile id for the CurrentProfileChanged event; the constructor sets
 * both, and code outside the class cannot change them.
 */
using System;

namespace MyPhonePlugins
{
    public class CurrentProfileChangedEventArgs : EventArgs
    {
        public int OldProfileId { get; private set; }
        public int NewProfileId { get; private set; }

        public CurrentProfileChangedEventArgs(int oldProfileId, int newProfileId)
        {
            OldProfileId = oldProfileId;
            NewProfileId = newProfileId;
        }
    }
}
