namespace PresenceProviders.Presence._BRIVOLIA
{
    /// <summary>
    /// The phone's profile ids, as the plug-in receives them.
    /// </summary>
    internal enum PhoneProfile
    {
        Available = 15,
        Lunch = 16,
        Away = 17,
        DoNotDisturb = 18,
        BusinessTrip = 19
    }
}
