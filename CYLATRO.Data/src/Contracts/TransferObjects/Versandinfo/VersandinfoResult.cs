namespace CYLATRO.Data.Contracts.TransferObjects.Versandinfo
{
    /// <summary>
    /// What a shipping label action reports to the user: nothing, a piece of information or an error, with its title and text.
    /// </summary>
    public class VersandinfoResult
    {
        private VersandinfoResult(string title, string message, bool isError)
        {
            Title = title;
            Message = message;
            IsError = isError;
        }

        public string Title { get; }

        public string Message { get; }

        public bool IsError { get; }

        /// <summary>Whether there is nothing to report.</summary>
        public bool IsEmpty => Title == null && Message == null;

        public static VersandinfoResult CreateEmpty()
        {
            return new VersandinfoResult(null, null, false);
        }

        public static VersandinfoResult CreateInfo(string title, string message)
        {
            return new VersandinfoResult(title, message, false);
        }

        public static VersandinfoResult CreateError(string title, string message)
        {
            return new VersandinfoResult(title, message, true);
        }
    }
}
