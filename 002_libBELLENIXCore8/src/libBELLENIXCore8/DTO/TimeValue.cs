using System;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a time value with a specific time and value.
    /// </summary>
    public class TimeValue
    {
        /// <summary>
        /// Gets or sets the specific time of the value.
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// Gets or sets the value associated with the specific time.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeValue"/> class with the specified time and value.
        /// </summary>
        /// <param name="time">The specific time of the value.</param>
        /// <param name="value">The value associated with the specific time.</param>
        public TimeValue(DateTime time, double value)
        {
            // Both values are stored as given; the time kind is not changed.
            Time = time;
            Value = value;
        }
    }
}
