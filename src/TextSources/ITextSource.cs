/*
 * A source of text that hands it out line by line.
 */
namespace TextSources
{
	internal interface ITextSource
	{
		System.Collections.Generic.IEnumerable<string> ReadLines();
	}
}
