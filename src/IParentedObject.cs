/*
 * Objects that expose a parent; the generic form narrows the type of Parent.
 */
namespace AllJoynExplorer.Framework.ComponentModel
{
    public interface IParentedObject
    {
        object Parent { get; }
    }

    public interface IParentedObject<TParent> : IParentedObject
    {
        new TParent Parent { get; }
    }
}
