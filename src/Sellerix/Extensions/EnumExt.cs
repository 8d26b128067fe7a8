/*
 * Lists all values of an enum type, in the order Enum.GetValues returns them.
 */
namespace Sellerix.Extensions
{
    public static class EnumExt
    {
        public static IEnumerable<T> Elements<T>() where T : struct, Enum => Enum.GetValues<T>();
    }
}
