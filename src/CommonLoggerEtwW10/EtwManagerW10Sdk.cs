/*
 * Hands the base LoggerManager a LoggerEtwConfigW10Sdk, whose GetEventLogger creates an
 * EventLoggerW10Sdk that writes through a Windows LoggingChannel and LoggingSession.
 */
using CommonLoggerSDK.Service;
using CommonLoggerSDK.Core;
namespace CommonLoggerSDK
{
    public class EtwManagerW10Sdk : LoggerManager
    {
        public EtwManagerW10Sdk(string configFileSourcePath) : base(configFileSourcePath) { }
        /// <summary>
        /// Get config logger win sdk
        /// </summary>
        protected override ILoggerConfig GetLoggerConfig() => new CommonLoggerEtwW10.LoggerEtwConfigW10Sdk();
    }
}
