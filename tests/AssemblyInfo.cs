/*
 * Each test sets up the static service locator through the example's AppServices, so tests run
 * one at a time.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
