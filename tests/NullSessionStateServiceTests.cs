/*
 * Tests the session state service that keeps nothing: one shared dictionary for the session and
 * every frame, completed tasks, and registration that changes nothing.
 */
using AllJoynExplorer.Framework.ComponentModel.Prism;
using Microsoft.Practices.Prism.Mvvm.Interfaces;
using Xunit;

namespace AllJoynExplorer.Framework.ComponentModel.Tests
{
    /// <summary>
    /// Checks that every frame shares the session's one dictionary, that the two tasks are already
    /// complete, and that registering, restoring and unregistering leave the dictionary unchanged.
    /// </summary>
    public class NullSessionStateServiceTests
    {
        /// <summary>
        /// An empty frame is enough, since the frame is never used to pick a dictionary.
        /// </summary>
        private class Frame : IFrameFacade
        {
        }

        [Fact]
        public void SharesOneDictionaryAndCompletesAtOnce()
        {
            NullSessionStateService sessionState = new NullSessionStateService();
            Frame frame = new Frame();
            sessionState.SessionState["Page-0"] = "devices";

            sessionState.RegisterFrame(frame, "main");
            sessionState.RegisterKnownType(typeof(string));
            sessionState.RestoreFrameState();
            // These calls must not add, remove or replace entries, which the Single and Equal
            // checks below confirm.
            sessionState.UnregisterFrame(frame);

            Assert.Same(sessionState.SessionState, sessionState.GetSessionStateForFrame(frame));
            Assert.Same(sessionState.SessionState, sessionState.GetSessionStateForFrame(null));
            Assert.Equal("devices", sessionState.SessionState["Page-0"]);
            // Only the entry written above exists, so nothing registered added a key.
            Assert.Single(sessionState.SessionState);
            Assert.True(sessionState.RestoreSessionStateAsync().IsCompletedSuccessfully);
            Assert.True(sessionState.SaveAsync().IsCompletedSuccessfully);
        }
    }
}
