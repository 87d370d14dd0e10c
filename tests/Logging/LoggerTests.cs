using Logging;
using Xunit;

namespace GARRIVAN.Tests.Logging;

public class LoggerTests
{
    [Fact]
    public void ConfiguredLoggerWritesErrorAndDebugFiles()
    {
        var root = Path.Combine(Path.GetTempPath(), "garrivan-logs-" + Guid.NewGuid().ToString("N"));
        var errorDir = Path.Combine(root, "Error");
        var debugDir = Path.Combine(root, "Debug");
        var day = DateTime.Now.ToString("yyyyMMdd");
        // the caller's log4net configuration: errors to one folder, everything to the other
        var config = Path.Combine(root, "log4net.config");
        Directory.CreateDirectory(root);
        File.WriteAllText(config, $@"<log4net>
  <appender name=""error"" type=""log4net.Appender.FileAppender"">
    <file value=""{errorDir}/{day}.log"" />
    <threshold value=""ERROR"" />
    <layout type=""log4net.Layout.PatternLayout"">
      <converter><name value=""separator"" /><type value=""Logging.LogSeparatorPatternConverter, GARRIVAN"" /></converter>
      <conversionPattern value=""%level %logger %message%newline%separator%newline"" />
    </layout>
  </appender>
  <appender name=""debug"" type=""log4net.Appender.FileAppender"">
    <file value=""{debugDir}/{day}.log"" />
    <layout type=""log4net.Layout.PatternLayout""><conversionPattern value=""%level %message%newline"" /></layout>
  </appender>
  <root><level value=""ALL"" /><appender-ref ref=""error"" /><appender-ref ref=""debug"" /></root>
</log4net>");
        Directory.CreateDirectory(errorDir);
        for (int i = 1; i <= 12; i++)
        {
            File.WriteAllText(Path.Combine(errorDir, $"2020{i:00}01.log"), "old");
        }

        Logger.Configure("Tests", "1.0", config, errorDir, debugDir, "-----");
        Logger.Log(LogType.Warning, "a warning\r\nwith a forged line");
        Log.Error("it failed", new InvalidOperationException("boom"));
        Logger.Shutdown();

        var errors = File.ReadAllText(Path.Combine(errorDir, day + ".log"));
        Assert.Contains("ERROR Error it failed", errors);
        Assert.Contains("boom", errors);
        Assert.Contains("-----", errors);
        Assert.DoesNotContain("warning", errors);
        var debug = File.ReadAllText(Path.Combine(debugDir, day + ".log"));
        Assert.Contains("WARN a warning__with a forged line", debug);
        // only the ten newest dated logs are kept, today's among them
        Assert.Equal(10, Directory.GetFiles(errorDir, "*.log").Length);
        Assert.Throws<ArgumentException>(() => Logger.Configure("Tests", "1.0", " ", errorDir, debugDir, ""));
    }
}
