namespace Dashboard_Professional
{
    /// <summary>
    /// deviceStatus values of a Bluetooth gauge (the wellhead status it reports): a PSG logging
    /// live, or paused for its setup.
    /// </summary>
    public enum BTStatus
    {
        Logging = BluetoothService.STATUS_PSG_LIVE,
        LogSetup = BluetoothService.STATUS_PSG_PAUSED
    }
}
