// Stand-in for the Windows 10 logging and storage APIs, which run only on Windows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;

namespace Windows.Foundation.Diagnostics
{
    public enum LoggingLevel
    {
        Verbose, Information, Warning, Error
    }

    public class LoggingChannel
    {
        internal string Name;
        internal Action<string, LoggingLevel> Logged;

        public LoggingChannel(string name, object options)
        {
            Name = name;
        }

        public void LogMessage(string message, LoggingLevel level) => Logged?.Invoke(message, level);

        public void Dispose() => Logged = null;
    }

    public class LoggingSession
    {
        private readonly List<string> _lines = new List<string>();

        public LoggingSession(string name) { }

        public void AddLoggingChannel(LoggingChannel channel, LoggingLevel minLevel)
        {
            channel.Logged += (message, level) =>
            {
                if (level >= minLevel)
                {
                    _lines.Add(level + "\t" + channel.Name + "\t" + message);
                }
            };
        }

        /// <summary>
        /// This stub writes plain tab-separated text lines, unlike Windows, whose SaveToFileAsync
        /// writes a binary ETL log and returns the StorageFile.
        /// </summary>
        public Task SaveToFileAsync(StorageFolder folder, string fileName) => Task.Run(() => File.WriteAllLines(Path.Combine(folder.Path, fileName), _lines));

        public void Dispose() => _lines.Clear();
    }
}

namespace Windows.Storage
{
    public class StorageFolder
    {
        public string Path { get; private set; }

        public static Task<StorageFolder> GetFolderFromPathAsync(string path) => Task.FromResult(new StorageFolder { Path = path });
    }
}
