/*
 * Records a line, column and source document for one position. The setters are private, so all
 * three are set once by the constructor. No range or null checks are made, so any int and a null
 * document are accepted.
 */
using SourceDocuments;

namespace SourceLocations
{
	internal class SourceLocation
	{
		private int line;

		private int column;

		private SourceDocument document;

		public SourceLocation (int a, int b, SourceDocument c)
		{
			SetColumn(b);
			SetLine(a);
			Document = c;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public int GetLine ()
		{
			return line;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private void SetLine (int a)
		{
			line = a;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public int GetColumn ()
		{
			return column;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private void SetColumn (int a)
		{
			column = a;
		}

		public SourceDocument Document {
			get {
				return document;
			}
			private set {
				document = value;
			}
		}
	}
}
