using System;

namespace CYLATRO.Domain.Contracts.Services.Base
{
    /// <summary>
    /// Wraps a service result together with any failure. Callers should check IsFaulted before
    /// trusting Result, because Result is set on every path, including failures.
    /// </summary>
    public class ServiceResponse<TResult>
    {
        public ServiceResponse(TResult result)
        {
            Result = result;
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// A null or whitespace errorMessage leaves IsFaulted false, so a failure must carry a
        /// non-blank text.
        /// </summary>
        public ServiceResponse(TResult result, String errorMessage)
        {
            Result = result;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Constructor passing the exception in order to have possibility to rethrow it.
        /// </summary>
        /// <param name="result">The result type.</param>
        /// <param name="exception">The exception caught by service.</param>
        public ServiceResponse(TResult result, Exception exception)
        {
            Result = result;
            Exception = exception;
            // The exception must not be null. Its Message is read here, so a null argument throws
            // NullReferenceException before the response exists.
            ErrorMessage = Exception.Message;
        }

        public TResult Result { get; private set; }

        /// <summary>
        /// Contains the occurred <see cref="Exception"/> on the service execution.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Gibt an, ob der Service fehlerhaft verlief.
        /// </summary>
        public Boolean IsFaulted
        {
            // Either signal is enough. For example, new ServiceResponse<bool>(false, "x") is
            // faulted although Exception is null.
            get { return Exception != null || !string.IsNullOrWhiteSpace(ErrorMessage); }
        }

        /// <summary>
        /// Der Fehlertext, der gesetzt wird wenn auf der Seite des Services etwas schief läuft.
        /// </summary>
        public string ErrorMessage { get; private set; }
    }
}
