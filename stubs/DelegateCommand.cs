/*
 * Stand-in for Prism for Windows Runtime's DelegateCommand: a parameterless command over an action
 * and a can-execute function.
 */
using System;

namespace Microsoft.Practices.Prism.Commands
{
    public class DelegateCommand : DelegateCommandBase
    {
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : base(o => executeMethod(), o => canExecuteMethod())
        {
            return;
        }
    }
}
