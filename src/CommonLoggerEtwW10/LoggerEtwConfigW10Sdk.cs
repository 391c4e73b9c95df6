using CommonLoggerSDK.Core;
using CommonLoggerSDK.Service;

namespace CommonLoggerEtwW10
{
    /// <summary>
    /// [W10] Cấu hình cho windows event logging sdk
    /// </summary>
    internal class LoggerEtwConfigW10Sdk : LoggerEtwConfig
    {
        /// <summary>
        /// Get logger - Hàm này được gọi automated để lấy logger đi ghi log.
        /// </summary>
        protected override IEventLogger GetEventLogger()
        {
            // Each call creates a new logger, so loggers never share a session or channel.
            return new EventLoggerW10Sdk();
        }
    }
}
