/*
 * Flags an element can be asked for: whether it is floating, inline, block or a heading.
 */
namespace Attributes
{
    internal interface IMarkupFlags
    {
        bool IsFloating();
        bool IsInline();
        bool IsBlock();
        bool IsHeading();
    }
}
