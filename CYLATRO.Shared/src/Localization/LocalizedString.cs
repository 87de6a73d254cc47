using System;

namespace CYLATRO.Shared.Localization
{
    /// <summary>
    /// A text that is read in the current UI culture each time it is used.
    /// </summary>
    public class LocalizedString
    {
        private readonly Func<string> _getText;

        public LocalizedString(Func<string> getText)
        {
            this._getText = getText ?? throw new ArgumentNullException(nameof(getText));
        }

        public override string ToString()
        {
            return this._getText();
        }
    }
}
