/*
 * Logs every stdin line at Info through a manager configured from args[0], then saves.
 */
#:project ../src/CommonLoggerEtwW10
using CommonLoggerSDK;
using CommonLoggerSDK.Entities.ConfigNodes;

var manager = new EtwManagerW10Sdk(args[0]);
string? line;
while ((line = Console.ReadLine()) != null)
{
    manager.Write(line, LogLevel.Info);
}
await manager.SaveToFile();
manager.Stop();
