/*
 * Exposes a settable resource dictionary for a type that holds resources.
 */
namespace ResourceOwners
{
	internal interface IResourceHolder
	{
		ResourceModels.ResourceDictionary Resources { get; set; }
	}
}
