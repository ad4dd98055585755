/*
 * Builds an in-memory tree of named nodes, each with an optional text value, and then serializes
 * it through an XmlWriter. add merges children that have the same name, and write walks the tree
 * recursively.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Finanzplaner.Data
{
    public sealed class MyXmlNode
    {
        public string _name;
        public string _value;
        /// <summary>
        /// Stays null until the first add, and write uses this to tell leaf nodes from container
        /// nodes.
        /// </summary>
        public List<MyXmlNode> child_nodes;

        public MyXmlNode(string node, string value = null)
        {
            _name = node;
            _value = value;
        }

        /// <summary>
        /// Scans the existing children by name. For a duplicate name it copies the new value into
        /// the existing child and returns that child. The passed node and any children it has are
        /// then dropped. The returned node lets callers add grandchildren to whichever instance is
        /// actually in the tree.
        /// </summary>
        public MyXmlNode add(MyXmlNode node)
        {
            if (child_nodes == null)
            {
                child_nodes = new List<MyXmlNode>(); // always instanciate when we need it
            }

            // we dont use the same node twice --> if already there only change the value
            foreach (MyXmlNode n in child_nodes)
            {
                if (n._name == node._name)
                {
                    n._value = node._value;
                    return n;
                }
            }

            child_nodes.Add(node);

            return node;
        }

        public void write(XmlWriter writer)
        {
            // A node that has children is written as an element that wraps them, and its own
            // _value is ignored.
            if (child_nodes != null)
            {
                writer.WriteStartElement(_name);
                foreach (MyXmlNode n in child_nodes)
                {
                    n.write(writer);
                }
                writer.WriteEndElement();
            }
            else
            {
                if (_value != null && _value != String.Empty)
                {
                    // If writing fails, the exception is swallowed and this leaf is left out of
                    // the output without any notice.
                    try
                    {
                        writer.WriteElementString(_name, _value); // if  we call writer.WriteElementString(_name, String.Empty) an exception will be thrown!
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // A leaf whose value is null or empty still produces an element, written as an
                    // empty start/end pair.
                    Console.WriteLine("Warn: Node without value and without childs (base_node!)");
                    writer.WriteStartElement(_name);
                    writer.WriteEndElement();
                }
            }
        }
    }
}
