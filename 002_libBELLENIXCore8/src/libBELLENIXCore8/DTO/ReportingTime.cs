using System;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// One reporting point of a test, giving wall-clock time, elapsed time and percentage of the
    /// test.
    /// </summary>
    public class ReportingTime
    {
        /// <summary>
        /// Gets or sets the specific point in time of the reporting time
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// Gets or sets the Elapsed time since the begining of the test
        /// </summary>
        public TimeSpan ElapsedTime { get; set; }
        /// <summary>
        /// Gets or sets the percentage of time of the test passed for this reporting time
        /// </summary>
        public double TimePercentage { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportingTime"/> class.
        /// </summary>
        public ReportingTime() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportingTime"/> class with the specified time, elapsed time and time percentage.
        /// </summary>
        /// <param name="time">The specific point in time of the reporting time.</param>
        /// <param name="elapsedTime">The elapsed time since the beginning of the test.</param>
        /// <param name="timePercentage">The percentage of time of the test passed for this reporting time.</param>
        public ReportingTime(DateTime time, TimeSpan elapsedTime, double timePercentage)
        {
            // The values are stored as given; the percentage is not checked against any range.
            Time = time;
            ElapsedTime = elapsedTime;
            TimePercentage = timePercentage;
        }

        /// <summary>
        /// Example: 50 and a time give "50% - " followed by that time in the current culture's
        /// format.
        /// </summary>
        public override string ToString()
        {
            return $"{TimePercentage}% - {Time}";
        }
    }
}
