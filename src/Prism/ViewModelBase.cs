/*
 * Derives from Prism's ViewModel and adds no members, giving the app's view models one common
 * base.
 */
using Microsoft.Practices.Prism.Mvvm;

namespace AllJoynExplorer.Framework.ComponentModel.Prism
{
    public abstract class ViewModelBase : ViewModel
    {
        protected ViewModelBase()
            : base()
        {
            return;
        }
    }
}
