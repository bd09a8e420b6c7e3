using System.Collections.Generic;

namespace CheckTraversal
{
	/// <summary>
	/// A single check with the issues it recorded and the weight its results carry in the score.
	/// </summary>
	internal interface ICheckResults : NodeTraversal.ICheck
	{
		IEnumerable<ErrorReporting.IErrorInfo> Issues { get; }

		uint UAWeight { get; }
	}
}
