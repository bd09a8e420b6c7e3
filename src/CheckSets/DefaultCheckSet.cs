/*
 * Groups sixteen checks into one aggregate result, registering them in a fixed order in the
 * constructor, and gives the set its own identifier and caption.
 */
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using QualityChecks;
using Checks.WhitespaceContainer;
using TaggedContentPageChecks;
using ResourceKeys;
using OutlineChecks;
using Checks.TocLink;
using AltTextGeneratedChecks;
using Checks.AltText;
using NoteReferenceChecks;
using NoteLabelChecks;
using NoteTagInsidePTagChecks;

namespace DefaultChecks;

internal class DefaultCheckSet : AggregateCheckResult
{
	public DefaultCheckSet()
	{
		// Each set builds fresh instances of its checks, so no check object is shared between
		// sets.
		AddCheck(new ArtifactedBodyParagraphsCheck());
		AddCheck(new CaptionedListOrTableHasCaptionAsFirstChildCheck());
		AddCheck(new WhitespaceContainerCheck());
		AddCheck(new TaggedContentOutsidePageCheck());
		AddCheck(new CompleteTablesCheck());
		AddCheck(new OutlinePresentCheck());
		AddCheck(new TocLinkCheck());
		AddCheck(new CorrectLangAnnotationsCheck());
		AddCheck(new AltTextGeneratedCheck());
		AddCheck(new AltTextCheck());
		AddCheck(new DocumentHasHeadingsCheck());
		AddCheck(new DocumentTitleIsNotGeneratedCheck());
		AddCheck(new LinksAreReachableCheck());
		AddCheck(new NoteReferringLinkCheck());
		AddCheck(new NoteContainsLabelCheck());
		AddCheck(new NoteTagInsidePTagCheck());
	}

	/// <summary>
	/// The identifier is read from a string table, keyed by the XOR of two constants, each time the
	/// property is read.
	/// </summary>
	public override string Id => StringLookup.GetMessage(-1498671062 ^ -1498492632);

	public override string Caption => Resources.CheckSetCaptionA4WelrenixQualityAssurance;
}
