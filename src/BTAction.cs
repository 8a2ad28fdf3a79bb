namespace Dashboard_Professional
{
    /// <summary>
    /// pendingAction values of a Bluetooth gauge: what to do with it next (0 is nothing).
    /// </summary>
    public enum BTAction
    {
        quickDeviceInit = 1
    }
}
