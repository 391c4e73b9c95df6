namespace CommonLoggerSDK.Entities.ConfigNodes
{
    public enum LogLevel
    {
        Debug, Info, Warn, Error
    }

    /// <summary>
    /// ETW node of the config file
    /// </summary>
    public class EtwTarget
    {
        public string SessionName { get; set; }
        public string ChannelName { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Messages below this level are dropped, as the tests show for Debug.
        /// </summary>
        public LogLevel MinLevel { get; set; }
    }
}
