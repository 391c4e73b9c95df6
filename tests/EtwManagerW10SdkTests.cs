/*
 * xUnit tests for EtwManagerW10Sdk: each writes a temp XML config naming a fresh temp folder,
 * starts a manager, and checks the file saved there.
 */
using CommonLoggerSDK;
using CommonLoggerSDK.Entities.ConfigNodes;
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class EtwManagerW10SdkTests
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private string SavedFile => Path.Combine(_folder, DateTime.Now.ToString("[yyyy-MM-dd]") + ".etl");

        private EtwManagerW10Sdk StartManager()
        {
            var config = Path.GetTempFileName();
            // FileName uses a date placeholder and .log, while SavedFile expects [yyyy-MM-dd].etl,
            // so the test relies on the manager rewriting the name.
            File.WriteAllText(config, "<EtwTarget><SessionName>S</SessionName><ChannelName>C</ChannelName><FileName>"
                + _folder + "/${date:format=yyyy-MM-dd}.log</FileName><MinLevel>Info</MinLevel></EtwTarget>");
            return new EtwManagerW10Sdk(config);
        }

        [Fact]
        public async Task SavesMessagesAtOrAboveMinLevel()
        {
            var manager = StartManager();
            foreach (var level in Enum.GetValues<LogLevel>())
            {
                manager.Write("m", level);
            }
            await manager.SaveToFile();
            manager.Stop();
            // With MinLevel Info, Debug must be dropped and the other three saved as level name,
            // tab, channel C, tab, message.
            Assert.Equal(new[] { "Information\tC\tm", "Warning\tC\tm", "Error\tC\tm" }, File.ReadAllLines(SavedFile));
        }

        [Fact]
        public async Task IgnoresWriteAndSaveAfterStop()
        {
            var manager = StartManager();
            manager.Stop();
            manager.Write("m", LogLevel.Error);
            await manager.SaveToFile();
            // After Stop, SaveToFile must complete without creating any file.
            Assert.False(File.Exists(SavedFile));
        }
    }
}
