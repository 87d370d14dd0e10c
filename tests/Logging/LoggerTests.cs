using System.Reflection;
using log4net.Core;
using Logging;
using Xunit;

namespace GARRIVAN.Tests.Logging;

public class LoggerTests
{
    [Fact]
    public void ConfiguredLoggerWritesErrorAndDebugFiles()
    {
        var root = Path.Combine(Path.GetTempPath(), "garrivan-logs-" + Guid.NewGuid().ToString("N"));
        var errorDir = Path.Combine(root, "GARRIVAN", "Logs", "Error");
        var debugDir = Path.Combine(root, "GARRIVAN", "Logs", "Debug");
        var day = DateTime.Now.ToString("yyyyMMdd");
        // the configuration shipped next to the program, its local application data folder (Mono reads XDG_DATA_HOME) in a temporary directory
        var config = Path.Combine(Path.GetDirectoryName(typeof(Logger).Assembly.Location), "log4net.config");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
        Directory.CreateDirectory(errorDir);
        for (int i = 1; i <= 12; i++)
        {
            File.WriteAllText(Path.Combine(errorDir, $"2020{i:00}01.log"), "old");
        }

        Logger.Configure("Tests", "1.0", config, errorDir, debugDir, "-----");
        Logger.Log(LogType.Warning, "a warning\r\nwith a forged line");
        Log.Error("it failed", new InvalidOperationException("boom"));
        // offline, the cloud appender keeps an event in pending.log once, also after it is closed
        var cloud = new CoralogixAppender { SubSystemName = "TEST" };
        cloud.ActivateOptions();
        cloud.DoAppend(new LoggingEvent(typeof(LoggerTests), null, "Tests", Level.Error, "offline", null));
        cloud.Close();
        using (var pending = new BinaryReader(File.OpenRead(debugDir + @"\pending.log")))
        {
            pending.ReadInt32();   // one record: severity, then the event as JSON
            pending.ReadString();
            Assert.Equal(pending.BaseStream.Length, pending.BaseStream.Position);
        }
        Logger.Shutdown();
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);

        var errors = File.ReadAllText(Path.Combine(errorDir, day + ".log"));
        Assert.Contains("ERROR Error it failed", errors);
        Assert.Contains("boom", errors);
        Assert.Contains("-----", errors);
        Assert.DoesNotContain("warning", errors);
        var debug = File.ReadAllText(Path.Combine(debugDir, day + ".log"));
        Assert.Contains("WARN ConfiguredLoggerWritesErrorAndDebugFiles a warning__with a forged line", debug);
        // only the ten newest dated logs are kept, today's among them
        Assert.Equal(10, Directory.GetFiles(errorDir, "*.log").Length);
        Assert.Throws<ArgumentException>(() => Logger.Configure("Tests", "1.0", " ", errorDir, debugDir, ""));
    }

    [Fact]
    public void SlackExcerptsKeepTheEntryThatStartsANewChunk()
    {
        var combine = typeof(SlackIssueSender).GetMethod("CombineLogsForSlack", BindingFlags.NonPublic | BindingFlags.Instance);
        var chunks = (List<string>)combine.Invoke(new SlackIssueSender(), new object[] { new[] { new string('a', 2000), new string('b', 2000) }, 2990, "-----" });
        Assert.Contains(new string('b', 2000), chunks.Last());
    }
}
