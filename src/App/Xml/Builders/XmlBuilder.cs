using System;
using System.Collections.Generic;
using System.Xml;
using ResourceKeys;
using ValueNodes;

namespace App.Xml.Builders
{
    /// <summary>
    /// Builds xml documents, strings and files from trees of value nodes.
    /// </summary>
    internal class XmlBuilder
    {
        /// <summary>
        /// Serializes a tree of value nodes to an xml string.
        /// </summary>
        /// <param name="layout"> the root node of the tree. </param>
        /// <param name="creator"> creates the xml node for the value of a tree node. </param>
        /// <returns> the xml representation of the tree. </returns>
        /// <exception cref="ArgumentNullException"> if the arguments <c>layout</c>, <c>creator</c> are <code>null</code>. </exception>
        public static string ToXmlString<T>(ValueNode<T> layout, Func<XmlDocument, T, XmlNode> creator)
        {
            if (layout == null)
            {
                // These null checks repeat the ones in the document builders so the public entry
                // points fail before any work is done.
                throw new ArgumentNullException(StringLookup.GetMessage(95830));
            }

            if (creator == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95850));
            }

            // OuterXml returns the markup without an XML declaration, since none is added to the
            // document.
            return CreateDocument(layout, creator).OuterXml;
        }

        /// <summary>
        /// Serializes a list of value node trees below a common root node to an xml string.
        /// </summary>
        /// <param name="nodes"> the trees to serialize. </param>
        /// <param name="createChildNode"> creates the common root node. </param>
        /// <param name="creator"> creates the xml node for the value of a tree node. </param>
        /// <returns> the xml representation of the trees. </returns>
        /// <exception cref="ArgumentNullException"> if the arguments <c>nodes</c>, <c>createChildNode</c>, <c>creator</c> are <code>null</code>. </exception>
        public static string ToXmlStringMany<T>(IEnumerable<ValueNode<T>> nodes, Func<XmlDocument, XmlNode> createChildNode, Func<XmlDocument, T, XmlNode> creator)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95870));
            }

            if (createChildNode == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95892));
            }

            if (creator == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95850));
            }

            return CreateDocumentFromList(nodes, createChildNode, creator).OuterXml;
        }

        /// <summary>
        /// Saves a tree of value nodes as an xml file.
        /// </summary>
        /// <param name="layout"> the root node of the tree. </param>
        /// <param name="path"> the file to write. </param>
        /// <param name="creator"> creates the xml node for the value of a tree node. </param>
        /// <exception cref="ArgumentNullException"> if the arguments <c>layout</c>, <c>creator</c> are <code>null</code> or <c>path</c> is empty. </exception>
        public static void SaveXml<T>(ValueNode<T> layout, string path, Func<XmlDocument, T, XmlNode> creator)
        {
            if (layout == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95830));
            }

            // An empty path is rejected with the same exception type as a null one.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95564));
            }

            if (creator == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95850));
            }

            // The document is built in memory first, so a failure in a creator leaves no partial
            // file behind.
            CreateDocument(layout, creator).Save(path);
        }

        /// <summary>
        /// Saves a list of value node trees below a common root node as an xml file.
        /// </summary>
        /// <param name="nodes"> the trees to serialize. </param>
        /// <param name="path"> the file to write. </param>
        /// <param name="createChildNode"> creates the common root node. </param>
        /// <param name="creator"> creates the xml node for the value of a tree node. </param>
        /// <exception cref="ArgumentNullException"> if the arguments <c>nodes</c>, <c>createChildNode</c>, <c>creator</c> are <code>null</code> or <c>path</c> is empty. </exception>
        public static void SaveXmlMany<T>(IEnumerable<ValueNode<T>> nodes, string path, Func<XmlDocument, XmlNode> createChildNode, Func<XmlDocument, T, XmlNode> creator)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95870));
            }

            // The path is checked before the delegates, so a bad path is reported even when other
            // arguments are also invalid.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95564));
            }

            if (createChildNode == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95892));
            }

            if (creator == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95850));
            }

            CreateDocumentFromList(nodes, createChildNode, creator).Save(path);
        }

        /// <summary>
        /// Creates an xml document from a tree of value nodes.
        /// </summary>
        /// <param name="layout"> the root node of the tree. </param>
        /// <param name="creator"> creates the xml node for the value of a tree node. </param>
        /// <returns> the xml document holding the serialized tree. </returns>
        /// <exception cref="ArgumentNullException"> if the arguments <c>layout</c>, <c>creator</c> are <code>null</code>. </exception>
        public static XmlDocument CreateDocument<T>(ValueNode<T> layout, Func<XmlDocument, T, XmlNode> creator)
        {
            if (layout == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95830));
            }

            if (creator == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95850));
            }

            XmlDocument document = new XmlDocument();
            // Whitespace is preserved so text created by the delegates keeps its spaces when the
            // document is saved or written out.
            document.PreserveWhitespace = true;
            // Passing no parent makes the root value the document element, so the creator must
            // return an element, not text or an attribute.
            recursiveAppendTo(layout, null, document, creator);
            return document;
        }

        /// <summary>
        /// Creates an xml document from a list of value node trees below a common root node.
        /// </summary>
        /// <param name="nodes"> the trees to serialize. </param>
        /// <param name="createChildNode"> creates the common root node. </param>
        /// <param name="creator"> creates the xml node for the value of a tree node. </param>
        /// <returns> the xml document holding the serialized trees. </returns>
        /// <exception cref="ArgumentNullException"> if the arguments <c>nodes</c>, <c>createChildNode</c>, <c>creator</c> are <code>null</code>. </exception>
        public static XmlDocument CreateDocumentFromList<T>(IEnumerable<ValueNode<T>> nodes, Func<XmlDocument, XmlNode> createChildNode, Func<XmlDocument, T, XmlNode> creator)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95870));
            }

            if (createChildNode == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95892));
            }

            if (creator == null)
            {
                throw new ArgumentNullException(StringLookup.GetMessage(95850));
            }

            XmlDocument document = new XmlDocument();
            document.PreserveWhitespace = true;

            // A single common root is required because a document may hold only one element, so
            // several trees cannot sit side by side at the top level.
            XmlNode bookmarkHeading = createChildNode(document);
            document.AppendChild(bookmarkHeading);

            // An empty sequence gives a document with just the common root node.
            foreach (ValueNode<T> node in nodes)
            {
                // Each tree is appended below the common root in the order the sequence yields
                // them.
                recursiveAppendTo(node, bookmarkHeading, document, creator);
            }

            return document;
        }

        /// <summary>
        /// Appends the xml node of the given tree node and of all its descendants.
        /// </summary>
        /// <param name="node"> the tree node to serialize. </param>
        /// <param name="nodeForDoc"> the parent xml node -or- null to append to the document itself. </param>
        /// <param name="document"> the document used to create the xml nodes. </param>
        /// <param name="creator"> creates the xml node for the value of a tree node. </param>
        private static void recursiveAppendTo<T>(ValueNode<T> node, XmlNode nodeForDoc, XmlDocument document, Func<XmlDocument, T, XmlNode> creator)
        {
            // The creator is called once per tree node and must return a node created by this
            // document, or appending it fails.
            XmlNode resultNode = creator(document, node.Value);
            // A null parent means the node becomes a direct child of the document; that happens
            // only for the root of a single tree.
            if (nodeForDoc == null)
            {
                document.AppendChild(resultNode);
            }
            else
            {
                nodeForDoc.AppendChild(resultNode);
            }

            // Children are visited through the sibling chain in order, and each child is appended
            // under the node just created.
            for (ValueNode<T> child = node.GetFirstChild(); child != null; child = child.GetNextSibling())
            {
                // Recursion depth equals tree depth, so very deep trees can exhaust the stack.
                recursiveAppendTo(child, resultNode, document, creator);
            }
        }
    }
}
