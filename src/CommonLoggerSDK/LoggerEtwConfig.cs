/*
 * Reads an XML EtwTarget from a config file, gets a backend from the subclass, and forwards each
 * call to it. Start must run first, because it sets both fields and the other methods use them
 * without a null check.
 */
using CommonLoggerSDK.Core;
using CommonLoggerSDK.Entities.ConfigNodes;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace CommonLoggerSDK.Service
{
    /// <summary>
    /// ETW config: reads the EtwTarget node
    /// </summary>
    public abstract class LoggerEtwConfig : ILoggerConfig
    {
        private EtwTarget _etwTarget;
        private IEventLogger _eventLogger;

        protected abstract IEventLogger GetEventLogger();

        public void Start(string configFileSourcePath)
        {
            var xml = new StringReader(File.ReadAllText(configFileSourcePath));
            // XmlSerializer expects an EtwTarget root with child elements named after the
            // properties, and throws on XML it cannot read.
            _etwTarget = (EtwTarget)new XmlSerializer(typeof(EtwTarget)).Deserialize(xml);
            _eventLogger = GetEventLogger();
            _eventLogger.Start(_etwTarget, _etwTarget.MinLevel);
        }

        public void Write(string log, LogLevel level) => _eventLogger.Write(log, level);

        public Task SaveToFile() => _eventLogger.SaveToFile(_etwTarget.FileName);

        public void Stop() => _eventLogger.Stop();
    }
}
