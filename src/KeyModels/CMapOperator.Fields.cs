/*
 * Interns the name Ff through Get as one shared instance.
 */
namespace KeyModels
{
	internal sealed partial class CMapOperator
	{
		public static readonly CMapOperator Ff = Get("Ff");
	}
}
