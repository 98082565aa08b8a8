namespace SDKLibrary
{
    /// <summary>
    /// Command names sent as the "method" attribute of the "cmd" node, written with ToString().
    /// </summary>
    public enum SdkMethod
    {
        GetTimeInfo,
        SetTimeInfo,
        GetLuminancePloy,
        SetLuminancePloy,
        GetSwitchTime,
        SetSwitchTime
    }
}
