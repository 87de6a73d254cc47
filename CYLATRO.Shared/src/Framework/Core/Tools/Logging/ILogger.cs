namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// A log that the payment matching writes its steps to: debug details and information for the user.
    /// </summary>
    public interface ILogger
    {
        void Debug(string message);

        void Information(string message);
    }
}
