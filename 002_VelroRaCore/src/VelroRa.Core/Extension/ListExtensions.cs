/*
 * Adds an in-place RemoveWhere to any IList; a null list or a null predicate throws
 * ArgumentNullException before anything is removed.
 */
using System;
using System.Collections.Generic;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Extension
{
    public static class ListExtension
    {
        public static void RemoveWhere<T>(this IList<T> source, Func<T, bool> predicate)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source", "The sequence is null and contains no elements.");
            }
            if (predicate == null)
            {
                throw new ArgumentNullException("predicate", "The predicate function is null and cannot be executed.");
            }

            // go through it in reverse, and remove those entries that fulfill
            // the predicate
            for (int i = source.Count - 1; i >= 0; i--)
            {
                // Walking backwards keeps the indices of items not yet visited valid after
                // RemoveAt; for example, removing index 3 of 5 leaves indices 0 to 2 untouched.
                if (predicate(source[i]))
                {
                    source.RemoveAt(i);
                }
            }
        }
    }
}
