/*
 * Starts the library as the calling app does: sets up its services behind the service locator,
 * then runs each job and prints what came back.
 */
using System;
using System.Collections.Generic;
using AllJoynExplorer.Framework.ComponentModel.Extensions;
using AllJoynExplorer.Framework.ComponentModel.Interactivity;
using AllJoynExplorer.Framework.ComponentModel.Prism;

namespace AllJoynExplorer.Framework.ComponentModel.Example
{
    /// <summary>
    /// Runs the library on the example's services and prints what comes back, in five numbered
    /// sections: the parent chain walk, interaction requests, dispatched commands, a
    /// navigation-aware view model, and the null session state service. Commands only queue work on
    /// the shared QueueDispatcherService, so none of their output appears until Pump. Navigation
    /// writes page states into the one dictionary the session state service hands out, and section
    /// 5 then lists that dictionary.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Made first because its constructor registers the dispatcher and navigation service
            // with the static ServiceLocator before any command or view model below exists.
            AppServices services = new AppServices();
            NullSessionStateService sessionState = services.SessionState;
            QueueDispatcherService dispatcher = services.Dispatcher;
            BackStackNavigationService navigation = services.Navigation;

            Console.WriteLine("1. Parent chain");
            // The parent is a plain string, not a parented object, so the walk stops after it;
            // method's ancestors print by ToString as [service; device; bus (not parented)].
            Node device = new Node("device", "bus (not parented)");
            Node service = new Node("service", device);
            Node method = new Node("method", service);
            Print("GetAncestors(method)", method.GetAncestors());
            Print("GetSelfAndAncestors(service)", service.GetSelfAndAncestors());
            // A null receiver gives an empty sequence, printed as [].
            Print("GetAncestors(null)", ((IParentedObject)null).GetAncestors());

            Console.WriteLine("2. Interaction requests");
            InteractionRequest request = new InteractionRequest();
            request.Raised += (sender, e) => Console.WriteLine("  handler 1 got " + e.GetType().Name);
            request.Raised += (sender, e) =>
            {
                InteractionRequestedEventArgs<string> args = e as InteractionRequestedEventArgs<string>;
                if (args != null)
                {
                    Console.WriteLine("  handler 2: accept enabled {0}, cancel enabled {1}", args.IsAcceptCallbackEnabled, args.IsCancelCallbackEnabled);
                    args.Result = "Connect";
                    args.AcceptCallback(args.Result);
                }
            };
            request.Raise();
            // Handler 1 prints the generic type's runtime name, InteractionRequestedEventArgs`1.
            // Handler 2's cast succeeds this time, so it answers through AcceptCallback.
            request.Raise(() => new InteractionRequestedEventArgs<string>(result => Console.WriteLine("  cancelled " + result), result => Console.WriteLine("  accepted " + result)));
            try
            {
                // The null factory is rejected; the tests expect the parameter name
                // eventArgsCreator.
                request.Raise<EventArgs>(null);
            }
            catch (ArgumentNullException exception)
            {
                Console.WriteLine("  Raise<T>(null) threw ArgumentNullException for " + exception.ParamName);
            }

            Console.WriteLine("3. Dispatched commands");
            DispatchedDelegateCommand refresh = new DispatchedDelegateCommand(() => Console.WriteLine("  refresh ran (Low)"));
            DispatchedDelegateCommand<string> open = new DispatchedDelegateCommand<string>(DispatcherServicePriority.High, name => Console.WriteLine("  open " + name + " ran (High)"), name => name != null);
            dispatcher.Post(() => Console.WriteLine("  posted item ran (Normal)"));
            refresh.Execute(null);
            open.Execute("com.example.Lamp");
            // Nothing has run yet, so Count is 3. Open's can-execute function gives False for null
            // and True for a name.
            Console.WriteLine("  Execute returned, {0} queued; open can run with null {1}, with a name {2}", dispatcher.Count, open.CanExecute(null), open.CanExecute("com.example.Lamp"));
            // Pump runs the highest priority first: open (High), then the posted item (Normal),
            // then refresh (Low). It returns 3.
            Console.WriteLine("  pumped " + dispatcher.Pump());

            Console.WriteLine("4. Navigation-aware view model");
            PageViewModel devices = new PageViewModel("devices");
            PageViewModel details = new PageViewModel("details");
            devices.PropertyChanged += (sender, e) => Console.WriteLine("  devices changed " + e.PropertyName + " to " + devices.IsCurrentlyNavigatedTo);
            details.GoBackCommand.CanExecuteChanged += (sender, e) => Console.WriteLine("  details back command can run: " + details.GoBackCommand.CanExecute(null));
            // Page states are keyed on back stack depth. Devices gets Page-0 here, and details
            // gets Page-1 after devices is pushed.
            navigation.Navigate(devices, "all devices");
            navigation.Navigate(details, "device-1");
            // Going back pops devices and reads Page-0 without resetting it. Its hook therefore
            // sees no parameter but still finds the saved "all devices".
            details.GoBackCommand.Execute(null);
            Print("hook calls", devices.HookCalls);
            Print("hook calls", details.HookCalls);

            Console.WriteLine("5. Null session state service");
            Dictionary<string, object> frameState = sessionState.GetSessionStateForFrame(null);
            sessionState.RegisterFrame(null, "main");
            // The navigation above wrote into this same dictionary, so the keys listed are Page-0
            // and Page-1. RegisterFrame adds nothing.
            Console.WriteLine("  SessionState is frame state: {0}; keys: {1}", ReferenceEquals(sessionState.SessionState, frameState), string.Join(", ", frameState.Keys));
            Console.WriteLine("  restore done: {0}, save done: {1}", sessionState.RestoreSessionStateAsync().IsCompleted, sessionState.SaveAsync().IsCompleted);
        }

        private static void Print<T>(string label, IEnumerable<T> items)
        {
            Console.WriteLine("  {0}: [{1}]", label, string.Join("; ", items));
        }
    }
}
