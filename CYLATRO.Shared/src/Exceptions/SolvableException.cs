using System;

namespace CYLATRO.Shared.Exceptions
{
    /// <summary>
    /// An error that the user can solve: it carries a title and a description of what to do,
    /// and may carry a help link.
    /// </summary>
    [Serializable]
    public class SolvableException : Exception
    {
        public SolvableException(string cTitle, string cDescription)
            : base(cDescription)
        {
            this.Title = cTitle;
            this.Description = cDescription;
        }

        public SolvableException(string cTitle, string cDescription, Exception innerException)
            : base(cDescription, innerException)
        {
            this.Title = cTitle;
            this.Description = cDescription;
        }

        public SolvableException(string cTitle, string cDescription, string cHelpLink)
            : this(cTitle, cDescription)
        {
            this.HelpLink = cHelpLink;
        }

        public SolvableException(string cTitle, string cDescription, string cHelpLink, Exception innerException)
            : this(cTitle, cDescription, innerException)
        {
            this.HelpLink = cHelpLink;
        }

        public string Title { get; }

        public string Description { get; }
    }
}
