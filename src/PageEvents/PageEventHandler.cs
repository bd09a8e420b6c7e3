/*
 * Signature of PageChanged: the raising collection and the page added or removed.
 */
namespace PageEvents
{
	internal delegate void PageEventHandler(PageSource.PageCollection sender, PageModel.Page2 page);
}
