/*
 * Declares the double dispatch over PDF object kinds: an object's Accept passes itself to the
 * overload for its own type, so a visitor handles each kind without type tests.
 */
namespace ObjectVisitors
{
	/// <summary>
	/// Receives each kind of object from its Accept.
	/// </summary>
	internal interface IVisitor
	{
		void Visit(ObjectTypes.BooleanObject value);

		void Visit(ObjectTypes.NullValue value);

		/// <summary>
		/// The comment object; StringValue.Accept passes itself here.
		/// </summary>
		void Visit(ObjectTypes.StringValue comment);

		void Visit(PdfIntegers.PdfInteger value);

		void Visit(Asn1Values.RealValue value);

		void Visit(Document.Names.NameObject name);

		void Visit(Document.Strings.BinaryOperand text);

		void Visit(ObjectTypes.HexStringObject text);

		void Visit(ArrayTypes.WidthArray array);

		void Visit(DictionaryTypes.DictionaryObject dictionary);

		void Visit(PdfStreams.PdfStream stream);

		void Visit(PdfReferences.PdfReference reference);
	}
}
