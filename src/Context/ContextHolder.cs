/*
 * Keeps one ContextHolder per document model in the model's cached-object slot, creating it on the
 * first request, and gives back the wrapped model through Host.
 */
using HostContext = Documents.DocumentModel;

namespace Context
{
    class ContextHolder
    {
        readonly HostContext host;
        public static ContextHolder Current(HostContext context)
        {
            // The slot is filled only while it is empty, so an object already cached there is kept
            // and is cast on return.
            if (context.GetCachedObject() == null)
            {
                context.SetCachedObject(new ContextHolder(context));
            }
            return (ContextHolder)context.GetCachedObject();
        }
        private ContextHolder(HostContext context)
        {
            host = context;
        }
        public HostContext Host()
        {
            return host;
        }
    }
}
