/*
 * An object keyed into the parent tree by an optional StructParents number.
 */
namespace ParentTracking
{
    internal interface IParentTracked
    {
        int? StructParents { get; set; }
    }
}
