/*
 * An object in a parent chain, named so the walk can be printed.
 */
namespace AllJoynExplorer.Framework.ComponentModel.Example
{
    public class Node : IParentedObject
    {
        private readonly string _name;
        private readonly object _parent;

        public Node(string name, object parent)
        {
            _name = name;
            _parent = parent;
        }

        public object Parent
        {
            get
            {
                return _parent;
            }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
