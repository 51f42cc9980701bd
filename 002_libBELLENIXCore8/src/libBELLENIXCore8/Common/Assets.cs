/*
 * Holds a shared date-time format string with millisecond precision.
 */
namespace libBELLENIXCore8.Common
{
    public static class Assets
    {
        public const string DATETIME_DEFAULT_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";
    }
}
