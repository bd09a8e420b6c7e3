/*
 * Lists WCAG 2 criteria and guidelines as named constants, in alphabetical order.
 */
namespace MatterHornCommon.Models
{
    /// <summary>
    /// The WCAG 2 success criteria and guidelines whose check sets take their Id from a member
    /// name (nameof).
    /// </summary>
    internal enum WCAG2Id
    {
        /// <summary>
        /// Values are implicit and count up from zero in declaration order. Inserting a member
        /// anywhere but the end renumbers every member after it, which changes what any stored or
        /// compared number means.
        /// </summary>
        WCAG2ErrorIdentification,
        WCAG2ErrorPreventionLegalFinancialData,
        WCAG2ErrorSuggestion,
        WCAG2FocusOrder,
        WCAG2FocusVisible,
        WCAG2HeadingsAndLabels,
        WCAG2IdentifyInputPurpose,
        WCAG2ImagesOfText,
        WCAG2InfoAndRelationships,
        WCAG2InputAssistance,
        WCAG2InputModalities,
        WCAG2Keyboard,
        WCAG2KeyboardAccessible,
        WCAG2LabelInName,
        WCAG2LabelsOrInstructions,
        WCAG2LanguageOfPage,
        WCAG2LinkPurposeInContext,
        WCAG2MeaningfulSequence,
        WCAG2MotionActuation,
        WCAG2MultipleWays,
        WCAG2NameRoleValue,
        WCAG2Navigable,
        WCAG2NoKeyboardTrap,
        WCAG2NonTextContent,
        WCAG2NonTextContrast,
        WCAG2OnFocus,
        WCAG2OnInput,
        WCAG2Operable,
        WCAG2Orientation
    }
}
