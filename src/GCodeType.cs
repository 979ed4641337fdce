namespace PLCMServer.SharedData
{
    /// <summary>
    /// Type of the G-code in a PLCMData request; it carries whatever value the caller gives.
    /// </summary>
    public enum GCodeType
    {
    }
}
