using System;
using System.Collections.Generic;
using System.Linq;

namespace AllJoynExplorer.Framework.ComponentModel.Extensions
{
    /// <summary>
    /// Provides a set of extension methods that can be used
    /// on instances of <see cref="IParentedObject"/> and classes
    /// which derive from it.
    /// </summary>
    public static class ParentedObjectExtensions
    {
        /// <summary>
        /// Returns an enumerable collection of all parents from origin.
        /// </summary>
        /// <param name="this">The item which wants to search to parents.</param>
        /// <returns>Enumerable set of parented objects.</returns>
        public static IEnumerable<Object> GetAncestors(this IParentedObject @this)
        {
            // A null origin yields an empty sequence rather than throwing.
            Object current = @this?.Parent;
            while (current != null)
            {
                yield return current;
                // The walk stops at the first parent that does not implement IParentedObject,
                // after yielding that parent; a cycle in the parent chain would never end.
                current = (current as IParentedObject)?.Parent;
            }
        }


        /// <summary>
        /// Returns an enumerable collection containing the specified  
        ///  <paramref name="this"/> object and all parents (if any)
        ///  from origin.
        /// </summary>
        /// <param name="this">The item which wants to search to parents.</param>
        /// <returns>Enumerable set of parented objects.</returns>
        public static IEnumerable<object> GetSelfAndAncestors(this IParentedObject @this)
        {
            if (@this == null)
            {
                // Matches GetAncestors, which also yields nothing for a null origin.
                return Enumerable.Empty<Object>();
            }

            // Deferred: the ancestors are read only when the result is enumerated, so parent
            // changes made before then are reflected.
            return Enumerable.Concat(new[] {@this},
                                     @this.GetAncestors());
        }
    }
}
