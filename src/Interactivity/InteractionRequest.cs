/*
 * Raises the Raised event, with empty args or with args built by a given factory, so the view can
 * start an interaction.
 */
using System;

namespace AllJoynExplorer.Framework.ComponentModel.Interactivity
{
    public class InteractionRequest : IInteractionRequest
    {
        public event EventHandler Raised;

        public void Raise()
        {
            // The local copy keeps a handler that unsubscribes between the check and the call from
            // causing a null call.
            EventHandler raised = Raised;
            if (raised != null)
            {
                raised(this, EventArgs.Empty);
            }
        }

        public void Raise<T>(Func<T> eventArgsCreator)
            where T : EventArgs
        {
            ValidateArgument.IsNotNull(eventArgsCreator, "eventArgsCreator");

            EventHandler raised = Raised;
            if (raised != null)
            {
                // The factory runs only when at least one handler is subscribed.
                raised(this, eventArgsCreator());
            }
        }
    }
}
