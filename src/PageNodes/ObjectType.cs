namespace PageNodes
{
	/// <summary>
	/// The kind of object a page node stands for; destination nodes stand for none.
	/// </summary>
	internal enum ObjectType
	{
		None
	}
}
