/*
 * Declares a delegate type for handlers that receive one StructureElement.
 */
namespace ElementCallbacks
{
    internal delegate void StructureElementHandler(ElementTypes.StructureElement structure);
}
