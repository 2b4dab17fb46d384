using System;
using System.Collections.Generic;

namespace SilverlightGraph.Utils
{
    /// <summary>
    /// What the dialogs share: an enum shown in a combo box by its names, and the model's arrays,
    /// which grow and shrink into new arrays that the caller stores back.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The names of the value's enum type, for a combo box; Enum.Parse reads a chosen one back.
        /// </summary>
        public static string[] GetNames(this Enum value)
        {
            return Enum.GetNames(value.GetType());
        }

        /// <summary>
        /// The value's name, as GetNames lists it, so that it selects its item.
        /// </summary>
        public static string GetStringValue(this Enum value)
        {
            return value.ToString();
        }

        /// <summary>
        /// A new array with the item at the end; a null array counts as an empty one.
        /// </summary>
        public static T[] Add<T>(this T[] array, T item)
        {
            var list = new List<T>(array ?? new T[0]);
            list.Add(item);
            return list.ToArray();
        }

        /// <summary>
        /// A new array without the first item equal to the given one; a null array stays null.
        /// </summary>
        public static T[] Remove<T>(this T[] array, T item)
        {
            if (array == null)
                return null;
            var list = new List<T>(array);
            list.Remove(item);
            return list.ToArray();
        }
    }
}
