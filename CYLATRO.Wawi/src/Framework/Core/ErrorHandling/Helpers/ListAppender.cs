using System;
using System.Collections.Generic;
using log4net.Appender;
using log4net.Core;

namespace CYLATRO.Framework.Core.ErrorHandling.Helpers
{
    /// <summary>
    /// A log4net appender that adds each logged event, converted, to a list.
    /// </summary>
    public class ListAppender<T> : AppenderSkeleton
    {
        private readonly ICollection<T> _liste;
        private readonly Func<LoggingEvent, T> _konvertierung;

        public ListAppender(ICollection<T> liste, Func<LoggingEvent, T> konvertierung)
        {
            _liste = liste;
            _konvertierung = konvertierung;
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            _liste.Add(_konvertierung(loggingEvent));
        }
    }
}
