namespace ExpressionNodes
{
	/// <summary>
	/// The kind of a destination node: XYZ (Text), Fit (Number), FitH (Reference), FitV (Group),
	/// FitR (Path), FitB (Variable), FitBH (Scaled), FitBV (Offset).
	/// </summary>
	internal enum NodeKind
	{
		Text,
		Number,
		Reference,
		Group,
		Path,
		Variable,
		Scaled,
		Offset
	}
}
