/*
 * Holds the content object a node was built from; subclasses report their object type through
 * Type.
 */
using KeyTypes;

namespace PageNodes
{
	internal abstract class PageNodeBase
	{
		protected readonly ContentObject Page;

		public abstract ObjectType Type { get; }

		protected PageNodeBase(ContentObject a)
		{
			this.Page = a;
		}

		public ContentObject GetPage()
		{
			return this.Page;
		}
	}
}
