/*
 * Tests dispatched commands: Execute posts the work to the dispatcher instead of running it, at
 * Low unless a priority is given, and the generic command casts its parameter only when the work
 * runs.
 */
using System;
using System.Collections.Generic;
using AllJoynExplorer.Framework.ComponentModel.Example;
using AllJoynExplorer.Framework.ComponentModel.Prism;
using Xunit;

namespace AllJoynExplorer.Framework.ComponentModel.Tests
{
    /// <summary>
    /// Checks that Execute on a dispatched command only queues its work on the dispatcher that
    /// AppServices registered, and that CanExecute calls its delegate each time. Pump is what runs
    /// the work, and the tests check the order in which it does so. The tests also check that a bad
    /// parameter fails only at that later point.
    /// </summary>
    public class DispatchedDelegateCommandTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh dispatcher and
        /// locator.
        /// </summary>
        private readonly AppServices _services = new AppServices();

        [Fact]
        public void ExecuteReturnsBeforeTheWorkRunsAndCanExecuteFollowsTheDelegate()
        {
            List<string> ran = new List<string>();
            bool allowed = false;
            DispatchedDelegateCommand refresh = new DispatchedDelegateCommand(() => ran.Add("refresh"), () => allowed);
            DispatchedDelegateCommand<string> open = new DispatchedDelegateCommand<string>(name => ran.Add(name), name => name != null);

            // Allowed is read on each call, so flipping it changes the next answer.
            Assert.False(refresh.CanExecute(null));
            allowed = true;
            Assert.True(refresh.CanExecute(null));
            Assert.False(open.CanExecute(null));
            refresh.Execute(null);
            open.Execute("lamp");
            // Both commands have executed, but their work is still queued.
            Assert.Empty(ran);

            // Refresh (Low) and lamp (Low, since no priority was given) have equal priority, so
            // Pump keeps their posting order.
            Assert.Equal(2, _services.Dispatcher.Pump());
            Assert.Equal(new[] { "refresh", "lamp" }, ran);
        }

        [Fact]
        public void WorkRunsAtLowUnlessAPriorityIsGiven()
        {
            List<string> ran = new List<string>();
            new DispatchedDelegateCommand(() => ran.Add("default")).Execute(null);
            _services.Dispatcher.Post(() => ran.Add("normal"));
            new DispatchedDelegateCommand<string>(DispatcherServicePriority.High, name => ran.Add(name)).Execute("high");
            _services.Dispatcher.Post(DispatcherServicePriority.Idle, () => ran.Add("idle"));

            _services.Dispatcher.Pump();

            // Pump takes the highest priority first and keeps posting order within a priority. The
            // unprioritized command therefore lands at Low, below Normal and above Idle.
            Assert.Equal(new[] { "high", "normal", "default", "idle" }, ran);
        }

        [Fact]
        public void WrongParameterTypeThrowsOnlyWhenTheWorkRuns()
        {
            DispatchedDelegateCommand<string> open = new DispatchedDelegateCommand<string>(name => { });

            // The int is accepted here because the cast to string only happens when the queued
            // work runs.
            open.Execute(42);

            Assert.Throws<InvalidCastException>(() => _services.Dispatcher.Pump());
        }
    }
}
