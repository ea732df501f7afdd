using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Prism.Mvvm;

namespace AllJoynExplorer.Framework.ComponentModel.Prism
{
    /// <summary>
    /// Defines a base view model class that can be used to hold
    ///  common logic that all view models can rely upon.
    /// </summary>
    public abstract class ViewModelBase : ViewModel
    {
        /// <summary>
        /// No shared logic yet; derived view models get Prism's ViewModel behaviour unchanged.
        /// </summary>
        protected ViewModelBase()
        {
        }
    }
}
