namespace Context
{
    /// <summary>
    /// Holds one object per host context so callers share the same holder for that context.
    /// </summary>
    class ContextHolder
    {
        readonly Hosting.HostContext host;
        /// <summary>
        /// Creates the holder on first request and stores it on the context; later calls return the
        /// cached one.
        /// </summary>
        public static ContextHolder Current(Hosting.HostContext context)
        {
            if (context.GetCachedObject() == null)
            {
                context.SetCachedObject(new ContextHolder(context));
            }
            return (ContextHolder)context.GetCachedObject();
        }
        private ContextHolder(Hosting.HostContext context)
        {
            host = context;
        }
        public Hosting.HostContext Host()
        {
            return host;
        }
    }
}
