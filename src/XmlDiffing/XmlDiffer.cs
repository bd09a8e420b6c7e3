/*
 * Compares two XML DOM trees and collects each mismatch into an XmlDiffResult, using text that
 * describes character-level differences. Each kind of object (document, node list, attribute
 * collection, node, attribute) has a comparer held in a delegate field. The public Compare methods
 * call that delegate, and the built-in comparers recurse through those same public methods, so a
 * comparer swapped in with a Set method is also used for every nested comparison. A document
 * descends into its attributes and child list, a list pairs children by index, and a collection
 * pairs attributes sorted by name. A node either recurses into its children or compares its text,
 * and null or count mismatches stop descent with a single difference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using SequenceDiffing;
using DifferenceFormatting;
using TextExtensions;
using zwNUheFj9FXP9IZT8QS;

namespace XmlDiffing
{
    internal class XmlDiffer
    {
        /// <summary>
        /// Current comparer for each kind. All start as the built-in private methods, can be
        /// replaced through the Set methods, and can be restored through SelectComparer or
        /// RegisterAllComparers.
        /// </summary>
        private Func<XmlDocument, XmlDocument, XmlDiffOptions, XmlDiffResult> _compareXmlDocument;
        private Func<XmlNodeList, XmlNodeList, XmlDiffOptions, XmlDiffResult> _compareXmlNodeList;
        private Func<XmlAttributeCollection, XmlAttributeCollection, XmlDiffOptions, XmlDiffResult> _compareXmlAttributeCollection;
        private Func<XmlNode, XmlNode, XmlDiffOptions, XmlDiffResult> _compareXmlNode;
        private Func<XmlAttribute, XmlAttribute, XmlDiffOptions, XmlDiffResult> _compareXmlAttribute;

        public XmlDiffer()
        {
            // Every field is assigned here so the Compare methods can invoke them with no null
            // check.
            _compareXmlDocument = CompareXmlDocument;
            _compareXmlNodeList = CompareXmlNodeList;
            _compareXmlAttributeCollection = CompareXmlAttributeCollection;
            _compareXmlNode = CompareXmlNode;
            _compareXmlAttribute = CompareXmlAttribute;
        }

        /// <summary>
        /// Entry point for documents. compareConfig may be null, which keeps whitespace significant
        /// in every text comparison further down.
        /// </summary>
        public XmlDiffResult CompareDocuments(XmlDocument x, XmlDocument y, XmlDiffOptions compareConfig = null)
        {
            return _compareXmlDocument(x, y, compareConfig);
        }

        public XmlDiffResult CompareNodeLists(XmlNodeList x, XmlNodeList y, XmlDiffOptions compareConfig = null)
        {
            return _compareXmlNodeList(x, y, compareConfig);
        }

        public XmlDiffResult CompareAttributeCollections(XmlAttributeCollection x, XmlAttributeCollection y, XmlDiffOptions compareConfig = null)
        {
            return _compareXmlAttributeCollection(x, y, compareConfig);
        }

        public XmlDiffResult CompareNodes(XmlNode x, XmlNode y, XmlDiffOptions compareConfig = null)
        {
            return _compareXmlNode(x, y, compareConfig);
        }

        public XmlDiffResult CompareAttributes(XmlAttribute x, XmlAttribute y, XmlDiffOptions compareConfig = null)
        {
            return _compareXmlAttribute(x, y, compareConfig);
        }

        /// <summary>
        /// Restores the built-in comparer for one kind, discarding any replacement set earlier;
        /// enum values outside these cases change nothing.
        /// </summary>
        public void SelectComparer(DomNodeKinds.DomNodeKind type)
        {
            switch (type)
            {
                case DomNodeKinds.DomNodeKind.Document:
                    _compareXmlDocument = CompareXmlDocument;
                    break;
                case DomNodeKinds.DomNodeKind.NodeList:
                    _compareXmlNodeList = CompareXmlNodeList;
                    break;
                case DomNodeKinds.DomNodeKind.AttributeCollection:
                    _compareXmlAttributeCollection = CompareXmlAttributeCollection;
                    break;
                case DomNodeKinds.DomNodeKind.Attribut:
                    _compareXmlAttribute = CompareXmlAttribute;
                    break;
                case DomNodeKinds.DomNodeKind.Node:
                    _compareXmlNode = CompareXmlNode;
                    break;
            }
        }

        public void RegisterAllComparers()
        {
            // Walks every DomNodeKind value, so all five delegates end up as they were after
            // construction.
            foreach (DomNodeKinds.DomNodeKind val in Enum.GetValues(typeof(DomNodeKinds.DomNodeKind)))
            {
                SelectComparer(val);
            }
        }

        public void SetDocumentComparer(Func<XmlDocument, XmlDocument, XmlDiffOptions, XmlDiffResult> comparer)
        {
            // A null comparer is rejected with an exception and the previous delegate stays in
            // place; the same holds for the other four setters.
            _compareXmlDocument = comparer ?? throw new ArgumentNullException("Comparer cannot be null");
        }

        public void SetNodeListComparer(Func<XmlNodeList, XmlNodeList, XmlDiffOptions, XmlDiffResult> comparer)
        {
            _compareXmlNodeList = comparer ?? throw new ArgumentNullException("Comparer cannot be null");
        }

        public void SetAttributeCollectionComparer(Func<XmlAttributeCollection, XmlAttributeCollection, XmlDiffOptions, XmlDiffResult> comparer)
        {
            _compareXmlAttributeCollection = comparer ?? throw new ArgumentNullException("Comparer cannot be null");
        }

        public void SetNodeComparer(Func<XmlNode, XmlNode, XmlDiffOptions, XmlDiffResult> comparer)
        {
            _compareXmlNode = comparer ?? throw new ArgumentNullException("Comparer cannot be null");
        }

        public void SetAttributeComparer(Func<XmlAttribute, XmlAttribute, XmlDiffOptions, XmlDiffResult> comparer)
        {
            _compareXmlAttribute = comparer ?? throw new ArgumentNullException("Comparer cannot be null");
        }

        /// <summary>
        /// Shared null handling for every comparer. validationResult true means the caller must
        /// stop, and returnEarly true means that stopping adds no difference. When neither input is
        /// null, all three outputs stay false or null and comparison continues.
        /// </summary>
        private static void ValidateNullInputs(DomNodeKinds.DomNodeKind type, object x, object y, out bool returnEarly, out string resultMessage, out bool validationResult)
        {
            resultMessage = null;
            validationResult = false;
            returnEarly = false;
            // Both null counts as equal: callers return an empty result and the message built here
            // is not used.
            if (x == null && y == null)
            {
                returnEarly = true;
                resultMessage = System.String.Format(Resources.CompareObjectBothAreNull, type, type);
                validationResult = true;
                return;
            }
            // Exactly one side null is a difference whose message says which argument was missing.
            if (x != null && y == null)
            {
                resultMessage = System.String.Format(Resources.CompareObjectSecondArgumentIsNull, type, type);
                validationResult = true;
                return;
            }
            if (x == null && y != null)
            {
                resultMessage = System.String.Format(Resources.CompareObjectFirstArgumentIsNull, type, type);
                validationResult = true;
                return;
            }
        }

        /// <summary>
        /// Built-in document comparer. A name mismatch is recorded but does not stop the attribute
        /// and child comparisons that follow.
        /// </summary>
        private XmlDiffResult CompareXmlDocument(XmlDocument x, XmlDocument y, XmlDiffOptions compareConfig)
        {
            XmlDiffResult result = new XmlDiffResult();

            DomNodeKinds.DomNodeKind type = DomNodeKinds.DomNodeKind.Document;

            ValidateNullInputs(type, x, y, out bool returnEarly, out string resultMessage, out bool validationResult);
            if (validationResult)
            {
                if (!returnEarly)
                    result.AddDifference(type, x, y, resultMessage);

                return result;
            }

            // Null names become empty strings so the ordinal comparison and the sequence diff
            // always receive non-null text.
            string xname = (x.Name ?? "");
            string yname = (y.Name ?? "");
            bool fullCompare = !string.Equals(xname, yname, StringComparison.Ordinal);

            if (fullCompare)
                result.AddDifference(type, x, y, Resources.XmlDocumentsCompareDifferences + DifferenceText.Describe<char>(SequenceDifference.Between<char>(xname, yname)) + Resources.XmlDocumentsBaseDeclarationDifferences);


            // A document's Attributes is null on both sides, so this normally lands in the
            // both-null branch and adds nothing.
            var tr = CompareAttributeCollections(x.Attributes, y.Attributes, compareConfig);
            if (tr.IsDifferent())
                result.AddDifferences(tr.Differences);

            tr = CompareNodeLists(x.ChildNodes, y.ChildNodes, compareConfig);
            if (tr.IsDifferent())
                result.AddDifferences(tr.Differences);

            return result;
        }

        /// <summary>
        /// Built-in list comparer. It is order-sensitive: the item at index i in x is only ever
        /// compared with index i in y.
        /// </summary>
        private XmlDiffResult CompareXmlNodeList(XmlNodeList x, XmlNodeList y, XmlDiffOptions compareConfig)
        {
            XmlDiffResult result = new XmlDiffResult();

            DomNodeKinds.DomNodeKind type = DomNodeKinds.DomNodeKind.NodeList;

            ValidateNullInputs(type, x, y, out bool returnEarly, out string resultMessage, out bool validationResult);
            if (validationResult)
            {
                if (!returnEarly)
                    result.AddDifference(type, x, y, resultMessage);

                return result;
            }

            // Different lengths give one difference built from the formatted lists, and no child
            // is visited. For example, three children against two yields a single entry describing
            // the two name sequences.
            if (x.Count != y.Count)
            {
                string xv = FormatNodeList(x);
                string yv = FormatNodeList(y);
                result.AddDifference(type, x, y, DifferenceText.Describe<char>(SequenceDifference.Between<char>(xv, yv)));
                return result;
            }

            for (int i = 0; i < x.Count; i++)
            {
                XmlNode xNode = x.Item(i);
                XmlNode yNode = y.Item(i);

                var tr = CompareNodes(xNode, yNode, compareConfig);
                if (tr.IsDifferent())
                    result.AddDifferences(tr.Differences);
            }

            return result;
        }

        /// <summary>
        /// Built-in attribute collection comparer, independent of the order in which attributes
        /// appear in the source.
        /// </summary>
        private XmlDiffResult CompareXmlAttributeCollection(XmlAttributeCollection x, XmlAttributeCollection y, XmlDiffOptions compareConfig)
        {
            XmlDiffResult result = new XmlDiffResult();

            DomNodeKinds.DomNodeKind type = DomNodeKinds.DomNodeKind.AttributeCollection;

            ValidateNullInputs(type, x, y, out bool returnEarly, out string resultMessage, out bool validationResult);
            if (validationResult)
            {
                if (!returnEarly)
                    result.AddDifference(type, x, y, resultMessage);

                return result;
            }

            List<XmlAttribute> xAttributeCollection, yAttributeCollection;

            // As with node lists, a count mismatch reports both formatted collections once and
            // skips the per-attribute comparison.
            if (x.Count != y.Count)
            {
                string xv = FormatAttributeCollection(x);
                string yv = FormatAttributeCollection(y);
                result.AddDifference(type, x, y, DifferenceText.Describe<char>(SequenceDifference.Between<char>(xv, yv)));
                return result;
            }

            // Sorting both sides by name before pairing makes {b=1, a=2} and {a=2, b=1} compare as
            // equal. If the names differ, for example {a, c} against {a, b}, c is paired with b
            // and the attribute comparer reports the name difference.
            xAttributeCollection = x.OfType<XmlAttribute>().OrderBy(attr => attr.Name).ToList();
            yAttributeCollection = y.OfType<XmlAttribute>().OrderBy(attr => attr.Name).ToList();

            for (int i = 0; i < xAttributeCollection.Count; i++)
            {
                XmlAttribute xAttribute = xAttributeCollection[i];
                XmlAttribute yAttribute = yAttributeCollection[i];

                var tr = CompareAttributes(xAttribute, yAttribute, compareConfig);
                if (tr.IsDifferent())
                    result.AddDifferences(tr.Differences);
            }

            return result;
        }

        /// <summary>
        /// Built-in node comparer. The name check, the attribute check and the content check each
        /// add their own differences, and none of them stops the later ones.
        /// </summary>
        private XmlDiffResult CompareXmlNode(XmlNode x, XmlNode y, XmlDiffOptions compareConfig)
        {
            XmlDiffResult result = new XmlDiffResult();

            DomNodeKinds.DomNodeKind type = DomNodeKinds.DomNodeKind.Node;

            ValidateNullInputs(type, x, y, out bool returnEarly, out string resultMessage, out bool validationResult);
            if (validationResult)
            {
                if (!returnEarly)
                    result.AddDifference(type, x, y, resultMessage);

                return result;
            }


            string xType = x.Name ?? "";
            string yType = y.Name ?? "";
            if (!string.Equals(xType, yType, StringComparison.Ordinal))
                result.AddDifference(type, x, y, Resources.XmlNode_DifferentNodeTypeValue + DifferenceText.Describe<char>(SequenceDifference.Between<char>(xType, yType)) + Resources.XmlNode_DifferentNodeTypeDescription);


            // Attributes are null for non-element nodes such as text, which the both-null rule
            // treats as equal.
            var nodeAttributesResult = CompareAttributeCollections(x.Attributes, y.Attributes, compareConfig);
            if (nodeAttributesResult.IsDifferent())
                result.AddDifferences(nodeAttributesResult.Differences);


            // Recursion into children happens only when both nodes have at least one child of
            // element, attribute or document type. If only one side has such children, both fall
            // through to the text comparison below.
            if (IsMixedContent(x) && IsMixedContent(y))
            {
                var childsResult = CompareNodeLists(x.ChildNodes, y.ChildNodes, compareConfig);
                if (childsResult.IsDifferent())
                    result.AddDifferences(childsResult.Differences);
            }
            else
            {
                // Value is used for nodes that carry one, such as text. Otherwise InnerXml stands
                // in, so an element with only text children is compared by its markup content. For
                // example, <a>hi</a> against <a>hi </a> gives "hi" and "hi ".
                string xValue = x.Value ?? x.InnerXml;
                string yValue = y.Value ?? y.InnerXml;
                
                // With IgnoreWhiteSpace set, both strings pass through RemoveWhiteSpace before the
                // ordinal comparison, so the "hi" and "hi " example above would compare equal.
                if (compareConfig != null && compareConfig.IgnoreWhiteSpace())
                {
                    xValue = xValue.RemoveWhiteSpace();
                    yValue = yValue.RemoveWhiteSpace();
                }

                bool innerXmlAreEqual = string.Equals(xValue, yValue, StringComparison.Ordinal);

                if (!innerXmlAreEqual)
                {
                    result.AddDifference(type, x, y, DifferenceText.Describe<char>(SequenceDifference.Between<char>(xValue, yValue)));
                }
            }

            return result;
        }

        /// <summary>
        /// Built-in attribute comparer. A name mismatch is recorded, and the values are still
        /// compared afterwards.
        /// </summary>
        private XmlDiffResult CompareXmlAttribute(XmlAttribute x, XmlAttribute y, XmlDiffOptions compareConfig)
        {
            XmlDiffResult result = new XmlDiffResult();

            DomNodeKinds.DomNodeKind type = DomNodeKinds.DomNodeKind.Attribut;

            ValidateNullInputs(type, x, y, out bool returnEarly, out string resultMessage, out bool validationResult);
            if (validationResult)
            {
                if (!returnEarly)
                    result.AddDifference(type, x, y, resultMessage);

                return result;
            }

            string xName = x.Name ?? "";
            string yName = y.Name ?? "";
            if (!string.Equals(xName, yName, StringComparison.Ordinal))
            {
                result.AddDifference(type, x, y, DifferenceText.Describe<char>(SequenceDifference.Between<char>(xName, yName)) + Resources.XmlAttribute_DifferentAttributeNameValue);
            }

            // Null values become empty strings so the whitespace removal and the diff never
            // receive null.
            string xValue = x.Value ?? "";
            string yValue = y.Value ?? "";
            
            if (compareConfig != null && compareConfig.IgnoreWhiteSpace())
            {
                xValue = xValue.RemoveWhiteSpace();
                yValue = yValue.RemoveWhiteSpace();
            }

            bool innerValuesAreEqual = string.Equals(xValue, yValue, StringComparison.Ordinal);

            if (!innerValuesAreEqual)
            {
                // The message is prefixed with the attribute name from x, which identifies the
                // pair even when the names differ.
                result.AddDifference(type, x, y,
                    xName
                    + Resources.XmlAttribute_DifferentAttributeValue
                    + DifferenceText.Describe<char>(SequenceDifference.Between<char>(xValue, yValue))
                    + Resources.XmlAttribute_DifferentAttributeDescription);
            }

            return result;
        }

        /// <summary>
        /// Reads a non-public instance field of the list by reflection and returns it only if it
        /// holds an XmlNode. A missing field or a value of another type gives null, which
        /// FormatNodeList replaces with a resource text.
        /// </summary>
        private static XmlNode GetParentNodeOfXmlNodeList(XmlNodeList x)
        {
            if (x == null)
                return default(XmlNode);

            FieldInfo parentField = x.GetType().GetField("", BindingFlags.Instance | BindingFlags.NonPublic);
            object parent = parentField == null ? null : parentField.GetValue(x);
            return parent as XmlNode;
        }

        /// <summary>
        /// Same reflection lookup for attribute collections, used only to label the output of
        /// FormatAttributeCollection.
        /// </summary>
        private static XmlNode GetParentNodeOfXmlAttributeCollection(XmlAttributeCollection x)
        {
            if (x == null)
                return default(XmlNode);

            FieldInfo parentField = x.GetType().GetField("", BindingFlags.Instance | BindingFlags.NonPublic);
            object parent = parentField == null ? null : parentField.GetValue(x);
            return parent as XmlNode;
        }

        /// <summary>
        /// Treats element, attribute and document nodes as containers; any other node type, such as
        /// text or comments, returns false.
        /// </summary>
        private static bool IsValidXmlParentNodeType(XmlNode parentNode)
        {
            switch (parentNode.NodeType)
            {
                case XmlNodeType.Element:
                case XmlNodeType.Attribute:
                case XmlNodeType.Document:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// True if any direct child is a container as defined above; a node with no children, or
        /// only text children, returns false.
        /// </summary>
        private static bool IsMixedContent(XmlNode n)
        {
            return n.ChildNodes.OfType<XmlNode>().Any(childNode => IsValidXmlParentNodeType(childNode));
        }

        /// <summary>
        /// Produces the text that the node list comparer diffs when counts differ; null input gives
        /// null.
        /// </summary>
        public static string FormatNodeList(XmlNodeList nodes)
        {
            if (nodes == null)
                return null;

            XmlNode xmlParentNode = GetParentNodeOfXmlNodeList(nodes);

            string parentName = (xmlParentNode != null ? xmlParentNode.Name : null) ?? Resources.XmlCompareNotFoundParentNodeFromNodeList;

            List<string> nodesInformation = nodes.OfType<XmlNode>().Select(node => "{" + node.Name + "}").ToList();

            // For parent "root" with children a and b the result is "( {root} <= {a} {b} {root}
            // )". Text children appear under the DOM name "#text".
            return "( " + "{" + parentName + "}" + " <= " + string.Join(" ", nodesInformation) + " " + "{" + parentName + "}" + " )";
        }

        /// <summary>
        /// Produces the text that the attribute collection comparer diffs when counts differ. Null
        /// gives null, and the fallback label reuses the node list resource.
        /// </summary>
        public static string FormatAttributeCollection(XmlAttributeCollection attributes)
        {
            if (attributes == null)
                return null;

            XmlNode xmlParentNode = GetParentNodeOfXmlAttributeCollection(attributes);
            string parentName = (xmlParentNode != null ? xmlParentNode.Name : null) ?? Resources.XmlCompareNotFoundParentNodeFromNodeList;

            // Entries are sorted by name like the comparer's pairing, so for parent "e" with
            // attributes name=x and id=1 the result is "( {e} <= id = 1 name = x )", with no
            // closing parent label.
            List<string> attributesInformation = attributes.OfType<XmlAttribute>().OrderBy(attr => attr.Name).Select(attr => attr.Name + " = " + attr.Value).ToList();

            return "( " + "{" + parentName + "}" + " <= " + string.Join(" ", attributesInformation) + " )";
        }
    }
}
