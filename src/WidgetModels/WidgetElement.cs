using AnnotationDictionaries;
using DictionaryTypes;
using FormFields;

namespace WidgetModels
{
    /// <summary>
    /// A widget annotation: the visible part of a form field.
    /// </summary>
    internal class WidgetElement : AnnotationDictionary
    {
        public WidgetElement(DictionaryObject dictionary) : base(dictionary)
        {
        }

        public FormField GetField() => GetFormField();
    }
}
