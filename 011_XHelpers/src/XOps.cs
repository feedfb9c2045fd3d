using System;
using System.Collections.Generic;
using System.Threading;

namespace XHelpers
{
    /// <summary>
    /// Elementary operations on values of any type: range and set checks, exchanges and substitutions.
    /// </summary>
    public static class XOps
    {
        static XOps()
        {
            Library.Access();
        }

        /// <summary>
        /// Checks whether the value lies between the bounds (both bounds inclusive).
        /// </summary>
        public static bool IsBetween<T>(this T value, T lowBound, T highBound) where T : IComparable<T>
        {
            return value.CompareTo(lowBound) >= 0 && value.CompareTo(highBound) <= 0;
        }

        /// <summary>
        /// Checks whether the value equals one of the values given.
        /// </summary>
        public static bool IsOneOf<T>(this T value, params T[] values)
        {
            XArgCheck.VerifyNotNull(values);

            foreach (T item in values)
                if (EqualityComparer<T>.Default.Equals(value, item))
                    return true;
            return false;
        }

        /// <summary>
        /// Checks that none of the values is null.
        /// </summary>
        public static bool CheckNotNulls(params object[] values)
        {
            foreach (object value in values)
                if (value == null)
                    return false;
            return true;
        }

        /// <summary>
        /// Assigns a new value to the target and returns the value that the target held before.
        /// </summary>
        public static T Exchange<T>(ref T target, T value)
        {
            T oldValue = target;
            target = value;
            return oldValue;
        }

        /// <summary>
        /// Resets the target to the default value of its type and returns the value that it held before.
        /// </summary>
        public static T DefaultExchange<T>(ref T target)
        {
            return Exchange(ref target, default(T));
        }

        /// <summary>
        /// Resets the target to null and returns the reference that it held before.
        /// </summary>
        public static T NullExchange<T>(ref T target) where T : class
        {
            return Exchange(ref target, null);
        }

        /// <summary>
        /// Assigns the substitute to the target when the target is null.
        /// </summary>
        public static void NullSubstitution<T>(ref T target, T substitute) where T : class
        {
            if (target == null)
                target = substitute;
        }

        /// <summary>
        /// No operation (an empty callback).
        /// </summary>
        public static void Nop()
        {
        }
    }
}
