/*
 * Event data for an interaction, carrying a settable result and optional accept and cancel
 * callbacks, each with its own enabled flag.
 */
using System;

namespace AllJoynExplorer.Framework.ComponentModel.Interactivity
{
    public class InteractionRequestedEventArgs<T> : EventArgs
        where T : class
    {
        public InteractionRequestedEventArgs(Action<T> acceptCallback)
            : this(null, acceptCallback)
        {
            return;
        }

        public InteractionRequestedEventArgs(Action<T> cancelCallback, Action<T> acceptCallback)
        {
            CancelCallback = cancelCallback;
            // Each callback is enabled whenever it is not null.
            IsCancelCallbackEnabled = cancelCallback != null;
            AcceptCallback = acceptCallback;
            IsAcceptCallbackEnabled = acceptCallback != null;
        }

        public T Result { get; set; }
        public Action<T> AcceptCallback { get; private set; }
        public bool IsAcceptCallbackEnabled { get; set; }
        public Action<T> CancelCallback { get; private set; }
        public bool IsCancelCallbackEnabled { get; set; }
    }
}
