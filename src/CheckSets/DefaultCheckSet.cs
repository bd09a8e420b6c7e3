using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using QualityChecks01;
using QualityChecks02;
using Checks.WhitespaceContainer;
using TaggedContentPageChecks;
using ResourceKeys;
using QualityChecks03;
using OutlineChecks;
using Checks.TocLink;
using QualityChecks04;
using AltTextGeneratedChecks;
using Checks.AltText;
using QualityChecks05;
using QualityChecks06;
using QualityChecks07;
using NoteReferenceChecks;
using NoteLabelChecks;
using NoteTagInsidePTagChecks;

namespace DefaultChecks;

/// <summary>
/// The quality-assurance check set; each check added in the constructor contributes to the
/// aggregate result.
/// </summary>
internal class DefaultCheckSet : AggregateCheckResult
{
	/// <summary>
	/// Checks run in the order they are added here, so reordering changes the order of reported
	/// results.
	/// </summary>
	public DefaultCheckSet()
	{
		AddCheck(new QualityCheck01());
		AddCheck(new QualityCheck02());
		AddCheck(new WhitespaceContainerCheck());
		AddCheck(new TaggedContentOutsidePageCheck());
		AddCheck(new QualityCheck03());
		AddCheck(new OutlinePresentCheck());
		AddCheck(new TocLinkCheck());
		AddCheck(new QualityCheck04());
		AddCheck(new AltTextGeneratedCheck());
		AddCheck(new AltTextCheck());
		AddCheck(new QualityCheck05());
		AddCheck(new QualityCheck06());
		AddCheck(new QualityCheck07());
		AddCheck(new NoteReferringLinkCheck());
		AddCheck(new NoteContainsLabelCheck());
		AddCheck(new NoteTagInsidePTagCheck());
	}

	/// <summary>
	/// The identifier comes from the string lookup table, keyed by the XOR of the two constants.
	/// </summary>
	public override string Id => StringLookup.GetMessage(-1498671062 ^ -1498492632);

	public override string Caption => Resources.CheckSetCaptionA4WelrenixQualityAssurance;
}
