/*
 * Checks method arguments and throws the matching exception, naming the parameter, when one is
 * not valid.
 */
using System;

namespace AllJoynExplorer.Framework.ComponentModel
{
    public static class ValidateArgument
    {
        public static void IsNotNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
