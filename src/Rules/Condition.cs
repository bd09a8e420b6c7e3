namespace Rules
{
    /// <summary>
    /// A condition held by a tree node; each kind says whether it is satisfied.
    /// </summary>
    internal abstract class Condition
    {
        public abstract bool IsSatisfied();
    }
}
