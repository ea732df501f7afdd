/*
 * Exposes only the Raised event, so consumers can subscribe but cannot raise it.
 */
using System;

namespace AllJoynExplorer.Framework.ComponentModel.Interactivity
{
    public interface IInteractionRequest
    {
        event EventHandler Raised;
    }
}
