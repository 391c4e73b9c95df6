/*
 * Base facade that builds its config object at construction, starts it from the given file, and
 * forwards Write, SaveToFile and Stop to it.
 */
using CommonLoggerSDK.Entities.ConfigNodes;
using System.Threading.Tasks;

namespace CommonLoggerSDK.Service
{
    /// <summary>
    /// Logs through the config of a config file
    /// </summary>
    public abstract class LoggerManager
    {
        private readonly ILoggerConfig _loggerConfig;

        protected LoggerManager(string configFileSourcePath)
        {
            // This virtual call runs the subclass override before the subclass constructor body
            // has run.
            _loggerConfig = GetLoggerConfig();
            _loggerConfig.Start(configFileSourcePath);
        }

        protected abstract ILoggerConfig GetLoggerConfig();

        public void Write(string log, LogLevel level) => _loggerConfig.Write(log, level);

        public Task SaveToFile() => _loggerConfig.SaveToFile();

        public void Stop() => _loggerConfig.Stop();
    }
}
