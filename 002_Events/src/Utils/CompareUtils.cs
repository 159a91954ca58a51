/*
 * Null-tolerant equality: two nulls are equal, one null is not, and otherwise the first object's
 * Equals decides.
 */
namespace Events.Utils
{
    public static class CompareUtils
    {
        public static bool IsEqual<T>(this T o1, T o2) where T : class
        {
            if (o1 == null && o2 == null)
                return true;
            if (o1 == null || o2 == null)
                return false;

            return o1.Equals(o2);
        }
    }
}
