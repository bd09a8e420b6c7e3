/*
 * Groups five checks as children of one aggregate, in the order added: information and
 * relationships, meaningful sequence, sensory characteristics, orientation and input purpose. Its
 * Id comes from the string lookup and its caption from resources.
 */
using Checks.Aggregation;

namespace Wcag2Adaptable
{
    internal class Wcag2AdaptableRuleSet : AggregateCheckResult
    {
        public Wcag2AdaptableRuleSet()
        {
            AddChild(new Accessibility.Checks.InfoAndRelationships.InfoAndRelationshipsCheck());
            AddChild(new Accessibility.Checks.MeaningfulSequence.MeaningfulSequenceCheck());
            AddChild(new SensoryCharacteristicsChecks.SensoryCharacteristicsCheckSet());
            AddChild(new Accessibility.Checks.Orientation.OrientationCheck());
            AddChild(new Accessibility.Checks.IdentifyInputPurpose.IdentifyInputPurposeCheck());
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976976163);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Adaptable;
    }
}
