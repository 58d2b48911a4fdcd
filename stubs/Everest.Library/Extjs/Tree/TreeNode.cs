// Stand-in for Everest.Library, the outside library that can't be had.
using System.Collections.Generic;

namespace Everest.Library.Extjs.Tree
{
    /// <summary>
    /// Keeps its values in Attributes, under the names that the ExtJS tree loader reads.
    /// </summary>
    public class TreeNode
    {
        public TreeNode()
        {
            Attributes = new Dictionary<string, object>();
        }

        public IDictionary<string, object> Attributes { get; private set; }

        public string Id
        {
            get { return (string)Attributes["id"]; }
            set { Attributes["id"] = value; }
        }

        public string Text
        {
            get { return (string)Attributes["text"]; }
            set { Attributes["text"] = value; }
        }

        public bool Leaf
        {
            get { return (bool)Attributes["leaf"]; }
            set { Attributes["leaf"] = value; }
        }
    }
}
