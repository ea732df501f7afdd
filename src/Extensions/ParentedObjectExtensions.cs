/*
 * Walks an object's Parent chain upward, yielding ancestors lazily as enumeration proceeds. A null
 * parent ends the walk, and so does a parent that does not implement IParentedObject, after it has
 * been yielded.
 */
using System.Collections.Generic;
using System.Linq;

namespace AllJoynExplorer.Framework.ComponentModel.Extensions
{
    public static class ParentedObjectExtensions
    {
        public static IEnumerable<object> GetSelfAndAncestors(this IParentedObject @this)
        {
            if (@this == null)
            {
                return Enumerable.Empty<object>();
            }

            // The receiver comes first, then its ancestors; a null receiver gives an empty
            // sequence.
            return new IParentedObject[] { @this }.Concat(GetAncestors(@this));
        }

        public static IEnumerable<object> GetAncestors(this IParentedObject @this)
        {
            // A null receiver gives an empty sequence, because the null-conditional access makes
            // the loop start from null.
            object currentContext = @this?.Parent;

            while (currentContext != null)
            {
                yield return currentContext;

                currentContext = (currentContext as IParentedObject)?.Parent;
            }
        }
    }
}
