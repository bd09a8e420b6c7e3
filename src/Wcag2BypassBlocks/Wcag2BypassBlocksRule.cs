/*
 * An aggregate that declares no children. It supplies only a looked-up Id and a resource caption.
 */
using Checks.Aggregation;

namespace Wcag2BypassBlocks
{
    internal class Wcag2BypassBlocksRule : AggregateCheckResult
    {
        #region Satisfiable
        public override string Id => ResourceKeys.StringLookup.GetMessage(-201044978 ^ -200986156);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2BypassBlocks;
        #endregion
    }
}
