/*
 * Logger contract driven by LoggerManager, which calls Start with the config file path in its
 * constructor.
 */
using CommonLoggerSDK.Entities.ConfigNodes;
using System.Threading.Tasks;

namespace CommonLoggerSDK.Service
{
    public interface ILoggerConfig
    {
        void Start(string configFileSourcePath);
        void Write(string log, LogLevel level);
        Task SaveToFile();
        void Stop();
    }
}
