/*
 * Adds a pop to Stack<T> that does not throw: on an empty stack it returns false and sets the
 * default value.
 */
namespace System.Collections.Generic
{
    public static class StackExtensions
    {
        public static bool TryPop<T>(this Stack<T> stack, out T value)
        {
            if (stack.Count > 0)
            {
                value = stack.Pop();
                return true;
            }

            value = default(T);
            return false;
        }
    }
}
