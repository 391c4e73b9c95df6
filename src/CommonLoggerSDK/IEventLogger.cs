/*
 * Logging backend contract; LoggerEtwConfig calls Start with the parsed target before any Write,
 * SaveToFile or Stop.
 */
using CommonLoggerSDK.Entities.ConfigNodes;
using System.Threading.Tasks;

namespace CommonLoggerSDK.Core
{
    public interface IEventLogger
    {
        void Start(EtwTarget etwTarget, LogLevel minLevel);
        void Write(string log, LogLevel level);
        void Stop();
        Task SaveToFile(string filePath);
    }
}
