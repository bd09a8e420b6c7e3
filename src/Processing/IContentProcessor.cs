namespace Processing
{
    internal interface IContentProcessor
    {
        void Process(App.Collections.ItemList content, b7bRJEo1joLl5i4LQxHk.IRenderDevice device);
    }
}
