/*
 * Tests interaction requests: raising reaches the handlers, which answer through the accept
 * callback; a null factory throws, the factory runs only for subscribers, and the callbacks'
 * enabled flags start as the arguments imply.
 */
using System;
using System.Collections.Generic;
using AllJoynExplorer.Framework.ComponentModel.Interactivity;
using Xunit;

namespace AllJoynExplorer.Framework.ComponentModel.Tests
{
    /// <summary>
    /// Raises interaction requests with and without an argument factory and checks what the
    /// handlers receive. It also checks how a handler answers through the callbacks. Other cases
    /// cover a null factory, a factory with no subscribers, and which callbacks report as enabled.
    /// </summary>
    public class InteractionRequestTests
    {
        [Fact]
        public void RaiseReachesHandlersThatAnswerThroughTheAcceptCallback()
        {
            InteractionRequest request = new InteractionRequest();
            List<EventArgs> received = new List<EventArgs>();
            string accepted = null;
            request.Raised += (sender, e) => received.Add(e);
            // The cast fails for the plain Raise, so this handler only answers the typed request.
            request.Raised += (sender, e) =>
            {
                InteractionRequestedEventArgs<string> args = e as InteractionRequestedEventArgs<string>;
                if (args != null)
                {
                    args.Result = "Connect";
                    args.AcceptCallback(args.Result);
                }
            };

            request.Raise();
            // The single argument is the callback that AcceptCallback runs, so the handler's call
            // sets accepted.
            request.Raise(() => new InteractionRequestedEventArgs<string>(result => accepted = result));

            Assert.Equal(2, received.Count);
            // A plain Raise passes the shared EventArgs.Empty instance, not a new one.
            Assert.Same(EventArgs.Empty, received[0]);
            Assert.Equal("Connect", accepted);
        }

        [Fact]
        public void NullFactoryThrowsAndFactoryRunsOnlyForSubscribers()
        {
            InteractionRequest request = new InteractionRequest();
            bool created = false;

            // The request has no subscribers here, yet the null factory still throws.
            ArgumentNullException exception = Assert.Throws<ArgumentNullException>(() => request.Raise<EventArgs>(null));
            request.Raise(() =>
            {
                created = true;
                return EventArgs.Empty;
            });

            Assert.Equal("eventArgsCreator", exception.ParamName);
            // With no subscribers, the factory is never called.
            Assert.False(created);
        }

        [Fact]
        public void EachCallbackIsEnabledWhenGiven()
        {
            InteractionRequestedEventArgs<string> withBoth = new InteractionRequestedEventArgs<string>(_ => { }, _ => { });
            InteractionRequestedEventArgs<string> withoutAccept = new InteractionRequestedEventArgs<string>(null);

            Assert.True(withBoth.IsAcceptCallbackEnabled);
            Assert.True(withBoth.IsCancelCallbackEnabled);
            // Passing only a null accept callback leaves both callbacks disabled.
            Assert.False(withoutAccept.IsAcceptCallbackEnabled);
            Assert.False(withoutAccept.IsCancelCallbackEnabled);
        }
    }
}
