/*
 * Annotation kinds named by Subtype; each member matches its subtype name except ThreeD, which is
 * read from "3D".
 */
namespace AnnotationKinds
{
	internal enum AnnotationType
	{
		Text,
		Link,
		FreeText,
		Line,
		Square,
		Circle,
		Polygon,
		PolyLine,
		Highlight,
		Underline,
		Squiggly,
		StrikeOut,
		Stamp,
		Caret,
		Ink,
		Popup,
		FileAttachment,
		Sound,
		Movie,
		Widget,
		Screen,
		PrinterMark,
		TrapNet,
		Watermark,
		ThreeD,
		Redact
	}
}
