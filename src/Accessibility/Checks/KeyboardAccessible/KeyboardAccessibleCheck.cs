/*
 * Combines the keyboard, no keyboard trap and character key shortcut checks into the WCAG 2
 * keyboard accessible set; OperableCheck nests this set first.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using Accessibility.Checks.Keyboard;
using Accessibility.Checks.NoKeyboardTrap;
using CharacterKeyShortcutsCheck = Wcag2CharacterKeyShortcuts.Wcag2CharacterKeyShortcutsRule;

namespace Accessibility.Checks.KeyboardAccessible
{
    internal class KeyboardAccessibleCheck : AggregateCheckResult 
    {
        public KeyboardAccessibleCheck()
        {
            AddResult(new KeyboardCheck());
            AddResult(new NoKeyboardTrapCheck());
            AddResult(new CharacterKeyShortcutsCheck());
        }

        public override string Id => nameof(WCAG2Id.WCAG2KeyboardAccessible);
        public override string Caption => Resources.CheckSetCaptionWCAG2KeyboardAccessible;
    }
}
