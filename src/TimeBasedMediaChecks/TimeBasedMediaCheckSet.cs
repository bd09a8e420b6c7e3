/*
 * Gathers five time-based media rules: audio-only and video-only content, prerecorded captions,
 * audio description or media alternative, live captions and prerecorded audio description.
 */
namespace TimeBasedMediaChecks
{
    internal 
class TimeBasedMediaCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public 
TimeBasedMediaCheckSet()
    {
    // The rules are added one per line; this set is in turn the perceivable set's second child.
    AddCheck(new Wcag2AudioOnlyVideoOnly.Wcag2AudioOnlyVideoOnlyRule());
    AddCheck(new Wcag2CaptionsPrerecorded.Wcag2CaptionsPrerecordedRule());
    AddCheck(new Wcag2AudioDescriptionOrMedia.Wcag2AudioDescriptionOrMediaRule());
    AddCheck(new Wcag2CaptionsLive.Wcag2CaptionsLiveRule());
    AddCheck(new Wcag2AudioDescriptionPrerecorded.Wcag2AudioDescriptionPrerecordedRule());
    }

    public override 
string Id
    {
        get
        {
            // The id is fetched from the string lookup by a constant integer key.
            return ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476716880);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2TimeBasedMedia;
        }
    }
}
}
