/*
 * Tests the parent chain walk: ancestors in order up to a null parent, a null receiver, and a
 * parent that is not parented ending the walk.
 */
using AllJoynExplorer.Framework.ComponentModel.Example;
using AllJoynExplorer.Framework.ComponentModel.Extensions;
using Xunit;

namespace AllJoynExplorer.Framework.ComponentModel.Tests
{
    public class ParentedObjectExtensionsTests
    {
        [Fact]
        public void WalksTheChainUpToANullParent()
        {
            Node device = new Node("device", null);
            Node service = new Node("service", device);
            Node method = new Node("method", service);

            Assert.Equal(new object[] { service, device }, method.GetAncestors());
            Assert.Equal(new object[] { method, service, device }, method.GetSelfAndAncestors());
        }

        [Fact]
        public void NullReceiverGivesNothingAndANonParentedParentEndsTheWalk()
        {
            Assert.Empty(((IParentedObject)null).GetAncestors());
            Assert.Empty(((IParentedObject)null).GetSelfAndAncestors());

            object bus = new object();
            Node device = new Node("device", bus);
            Assert.Equal(new object[] { device, bus }, new Node("service", device).GetAncestors());
        }
    }
}
