/*
 * Times a block of work: construction logs the message at debug level, reports it as progress and
 * starts timing, and disposal logs the message with the elapsed time, so a using statement can
 * wrap the work.
 */
using System.Diagnostics;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay;

internal sealed class LoggerStopwatch : IDisposable
{
  private readonly ILogger _logger;
  private readonly Stopwatch _stopwatch;
  private readonly string _message;

  public LoggerStopwatch(ILogger logger, string message, int? percentComplete)
  {
    _logger = logger;
    _message = message;
    _stopwatch = Stopwatch.StartNew();
    _logger.Debug($"{_message}...");
    _logger.ProgressLog(message, percentComplete);
  }

  public void Dispose()
  {
    _stopwatch.Stop();

    var elapsedMs = _stopwatch.ElapsedMilliseconds;

    // Under one second the value stays in milliseconds, so 999 shows as "999 ms", while 1500 shows
    // as "1.5 sec" with one decimal in the current culture.
    var elapsed = elapsedMs < 1000
            ? $"{elapsedMs} ms"
            : $"{elapsedMs / 1000d:N1} sec";

    _logger.Debug($"{_message} - finished in {elapsed}");
  }
}
