/*
 * Turns a count of seconds since the Unix epoch into a DateTime of UTC kind.
 */
namespace Sellerix.Common
{
    public static class CustomDate
    {
        public static DateTime DateTimeFromSeconds(long seconds) => DateTime.UnixEpoch.AddSeconds(seconds);
    }
}
