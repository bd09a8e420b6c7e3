/*
 * Turns a raw content object into a typed expression node by testing its kind and handing it to
 * that kind's factory. Every node can reach the content object it was built from and the page key
 * behind it.
 */
using System;
using System.Globalization;
using KeyTypes;
using NativeDocuments;
using NumberNodes;
using OffsetNodes;
using PageNodes;
using ReferenceNodes;
using ResourceKeys;
using ScaledNodes;
using VariableNodes;
using ContentElement = KeyTypes.ContentObject;

namespace ExpressionNodes
{
	internal abstract class ExpressionNode : PageNodeBase
	{
		public abstract NodeKind Kind();

		/// <summary>
		/// The tests run in a fixed order and the first match wins. An object of none of the listed
		/// kinds throws, with its type's described name formatted into the message.
		/// </summary>
		public static ExpressionNode FromRaw(ContentElement a)
		{
			if (a.IsText())
			{
				return TextNode.Create((PositionedText)a);
			}
			if (a.IsNumber())
			{
				return NumberNode.Create((NumberObject)a);
			}
			if (a.IsImage())
			{
				return ReferenceNode.Create((ImageObject)a);
			}
			if (a.IsGroup())
			{
				return GroupNode.Create((GroupObject)a);
			}
			if (a.IsPath())
			{
				return PathNode.Create((PathObject)a);
			}
			if (a.IsVariable())
			{
				return VariableNode.Create((VariableObject)a);
			}
			if (a.IsShading())
			{
				return ScaledNode.Create((ShadingObject)a);
			}
			if (a.IsOffset())
			{
				return OffsetNode.Create((OffsetObject)a);
			}
			throw new Exception(string.Format(CultureInfo.InvariantCulture, StringLookup.GetMessage(-2029649068 ^ -2029599522), a.Type.Describe().Name));
		}

		/// <summary>
		/// Yields null for a bound object with no page rather than asking the factory for a key, so
		/// callers must check the result.
		/// </summary>
		public KeyValue LookupPage(NativeDocumentFactory a)
		{
			if (this.GetBinding().Page == null)
			{
				return null;
			}
			return KeyValue.FromPage(this.GetBinding().Page, a);
		}

		protected ExpressionNode(ContentElement a) : base(a)
		{
		}

		public ContentElement GetBinding()
		{
			return this.GetPage();
		}

		public override ObjectType Type
		{
			get
			{
				return ObjectType.None;
			}
		}
	}
}
