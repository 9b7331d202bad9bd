/*
 * Carries a profile id and a status string for the ProfileExtendedStatusChanged event; both are
 * set only by the constructor.
 */
using System;

namespace MyPhonePlugins
{
    public class ProfileExtendedStatusChangedEventArgs : EventArgs
    {
        public int ProfileId { get; private set; }
        public string Status { get; private set; }

        public ProfileExtendedStatusChangedEventArgs(int profileId, string status)
        {
            ProfileId = profileId;
            Status = status;
        }
    }
}
