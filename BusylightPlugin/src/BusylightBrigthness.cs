namespace Busylight_BRIVOLIA
{
    /// <summary>
    /// Brightness levels of the default colours; stored as DefaultBrightness by the tray menu.
    /// </summary>
    internal enum BusylightBrigthness
    {
        High,
        Normal,
        Low
    }
}
