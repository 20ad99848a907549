using System;

namespace com.prisavik.bop.utils
{
    /// <summary>
    /// Timestamps as the gateway wants them: milliseconds since the Unix epoch, UTC.
    /// </summary>
    public class DateTimeUtil
    {
        /// <summary>
        /// default(DateTime) stands for now.
        /// </summary>
        public static long currentTimeMillis(DateTime dateTime)
        {
            DateTime time = dateTime == default(DateTime) ? DateTime.UtcNow : dateTime.ToUniversalTime();
            return new DateTimeOffset(time).ToUnixTimeMilliseconds();
        }
    }
}
