/*
 * Priorities for posting work to IDispatcherService, from Idle to High.
 */
namespace AllJoynExplorer.Framework.ComponentModel
{
    public enum DispatcherServicePriority
    {
        Idle = -2,
        Low = -1,
        Normal = 0,
        High = 1
    }
}
