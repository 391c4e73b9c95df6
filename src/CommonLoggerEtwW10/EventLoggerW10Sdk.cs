using CommonLoggerSDK.Entities.ConfigNodes;
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation.Diagnostics;
using Windows.Storage;

namespace CommonLoggerSDK.Core
{
    /// <summary>
    /// Ghi log sử dụng công cụ
    /// Event Tracing for Windows (ETW)
    /// </summary>
    public class EventLoggerW10Sdk : IEventLogger
    {
        private LoggingChannel _channel;
        private LoggingSession _loggingSession;

        /// <summary>
        /// Windows Logging Session
        /// </summary>
        private string _sessionName;
        const string ETW_EXTENSION = ".etl";
        const string CONFIG_DATE_RENDER = "${date:format=yyyy-MM-dd}";

        /// <summary>
        /// Start Config Logger Event for config test
        /// </summary>
        public void Start(EtwTarget etwTarget, LogLevel minLevel)
        {
            _sessionName = etwTarget.SessionName;
            _channel = new LoggingChannel(etwTarget.ChannelName, null);
            // A GUID in "N" format (32 hex digits, no dashes) is appended so each Start gets a
            // distinct session name.
            _loggingSession = new LoggingSession(_sessionName + Guid.NewGuid().ToString("N"));
            // The session drops messages below minLevel; the channel alone writes nothing to a
            // file.
            _loggingSession.AddLoggingChannel(_channel, ConvertLogLevel(minLevel));
        }

        /// <summary>
        /// Write log to event log.etl file
        /// </summary>
        public void Write(string log, LogLevel level)
        {
            // Before Start or after Stop the channel is null and the message is silently dropped.
            _channel?.LogMessage(log, ConvertLogLevel(level));
        }

        /// <summary>
        /// Dispose channel and logging session
        /// </summary>
        public void Stop()
        {
            // Nulling each field after disposal makes repeated Stop calls, Write and SaveToFile
            // no-ops.
            if (_channel != null)
            {
                _channel.Dispose();
                _channel = null;
            }

            if (_loggingSession != null)
            {
                _loggingSession.Dispose();
                _loggingSession = null;
            }
        }

        /// <summary>
        /// Save current Extend format logger on folder traced
        /// </summary>
        public async Task SaveToFile(string filePath)
        {
            var directory = Path.GetDirectoryName(filePath);
            var fileName = Path.GetFileNameWithoutExtension(filePath);

            // replace pattern config
            var currentDateTime = DateTime.Now.ToString("[yyyy-MM-dd]");
            // Only this exact token is replaced, and the date gains brackets, so
            // "app${date:format=yyyy-MM-dd}" becomes "app[" + local date + "]". The original
            // extension is always replaced by ".etl".
            fileName = fileName.Replace(CONFIG_DATE_RENDER, currentDateTime);

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            var folder = await StorageFolder.GetFolderFromPathAsync(directory);

            // With no session, nothing is saved and the awaited task completes at once.
            await (_loggingSession?.SaveToFileAsync(folder, fileName + ETW_EXTENSION) ?? Task.CompletedTask);
        }

        /// <summary>
        /// Convert logger level
        /// </summary>
        private static LoggingLevel ConvertLogLevel(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Debug:
                    return LoggingLevel.Verbose;
                case LogLevel.Info:
                    return LoggingLevel.Information;
                case LogLevel.Warn:
                    return LoggingLevel.Warning;
                case LogLevel.Error:
                    return LoggingLevel.Error;
                default:
                    // Unmapped levels fall back to the lowest level rather than being lost.
                    return LoggingLevel.Verbose;
            }
        }
    }
}
