/*
 * An aggregate adding no children. It supplies an Id from the string lookup and a caption from
 * resources.
 */
using Checks.Aggregation;

namespace Wcag2CharacterKeyShortcuts
{
    internal class Wcag2CharacterKeyShortcutsRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895824727);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2CharacterKeyShortcuts;
    }
}
