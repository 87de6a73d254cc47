namespace mellaRel
{
    /// <summary>
    /// The program's logging configuration (log4net), which the client writes to the user's folder at its start.
    /// </summary>
    public static class LoggingDaten
    {
        /// <summary>
        /// The log4net configuration: messages from INFO up go to the log file Wawi.log in the user's local folder
        /// (cylatro-software/Logs), a new file every 10 MB, the last five kept; the updater's messages
        /// (CYLATRO.Updater…) at every level.
        /// </summary>
        public static string GetConfiguration()
        {
            return @"<?xml version=""1.0"" encoding=""utf-8""?>
<log4net>
  <appender name=""Logdatei"" type=""log4net.Appender.RollingFileAppender"">
    <file type=""log4net.Util.PatternString"" value=""%envFolderPath{LocalApplicationData}/cylatro-software/Logs/Wawi.log"" />
    <appendToFile value=""true"" />
    <rollingStyle value=""Size"" />
    <maxSizeRollBackups value=""5"" />
    <maximumFileSize value=""10MB"" />
    <staticLogFileName value=""true"" />
    <layout type=""log4net.Layout.PatternLayout"">
      <conversionPattern value=""%date [%thread] %-5level %logger - %message%newline%exception"" />
    </layout>
  </appender>
  <logger name=""CYLATRO.Updater"">
    <level value=""ALL"" />
  </logger>
  <root>
    <level value=""INFO"" />
    <appender-ref ref=""Logdatei"" />
  </root>
</log4net>
";
        }
    }
}
