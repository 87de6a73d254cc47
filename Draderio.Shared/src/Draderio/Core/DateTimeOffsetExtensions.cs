using System;

namespace Draderio.Core
{
    public static class DateTimeOffsetExtensions
    {
        /// <summary>
        /// Drops everything below the millisecond, the precision the API stores.
        /// </summary>
        public static DateTimeOffset WithMillisecondsPrecision(this DateTimeOffset value)
        {
            return value.AddTicks(-(value.Ticks % TimeSpan.TicksPerMillisecond));
        }
    }
}
