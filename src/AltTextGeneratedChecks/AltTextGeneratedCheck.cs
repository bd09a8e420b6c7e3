/*
 * Warns on any structure element whose alternate text, with surrounding whitespace trimmed,
 * matches either of two regular expressions built once in the static constructor. Elements whose
 * alt text matches neither pattern mark the check as passed.
 */
using System.Text.RegularExpressions;
using FENREZA.Matterhorn.Properties;
using ResourceKeys;
using Checks;
using ElementTypes;

namespace AltTextGeneratedChecks;

internal class AltTextGeneratedCheck : PdfCheckBase
{
	private static readonly Regex FirstGeneratedPattern;

	private static readonly Regex SecondGeneratedPattern;

	public override void OnStructureElementStart(StructureElement structElem)
	{
		base.OnStructureElementStart(structElem);
		string altText = structElem.GetAlternateText();
		// A null result is skipped, so an element without alt text neither warns nor marks the
		// check as passed.
		if (altText == null)
		{
			return;
		}
		string altTextTrimmed = altText.Trim();
		if (FirstGeneratedPattern.IsMatch(altTextTrimmed) || SecondGeneratedPattern.IsMatch(altTextTrimmed))
		{
			AddWarning(structElem, Resources.CheckWarningAltTextsAreNotGenerated);
		}
		else
		{
			MarkPassed();
		}
	}

	public override string Id => StringLookup.GetMessage(-107796436 ^ -107880084);

	public override string Caption => Resources.CheckCaptionAltTextsAreNotGenerated;

	public override uint UAWeight => 1U;

	public AltTextGeneratedCheck()
	{
	}

	static AltTextGeneratedCheck()
	{
		FirstGeneratedPattern = new Regex(StringLookup.GetMessage(-1638722002 ^ -1638801572), RegexOptions.CultureInvariant);
		SecondGeneratedPattern = new Regex(StringLookup.GetMessage(136517628 ^ 136437144), RegexOptions.CultureInvariant);
	}
}
