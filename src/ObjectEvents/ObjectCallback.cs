/*
 * A callback that receives a single PDF object and returns nothing.
 */
namespace ObjectEvents
{
	internal delegate void ObjectCallback(ObjectTypes.PdfObject obj);
}
