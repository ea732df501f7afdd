using System;

namespace AllJoynExplorer.Framework.ComponentModel
{
    /// <summary>
    /// Represents a parented object without knowing the specific type of the parent
    /// to which this object relates.
    /// </summary>
    public interface IParentedObject
    {
        /// <summary>
        /// Gets a reference to the parent object.
        /// </summary>
        Object Parent { get; }
    }

    /// <summary>
    /// Represents a parented object with a strong knowledge of the owning type.
    /// </summary>
    public interface IParentedObject<TParent> : IParentedObject
    {
        /// <summary>
        /// Gets a reference to the parent object.
        /// </summary>
        new TParent Parent { get; }
    }
}
