using System.Collections.Generic;
using ResourceModels;

namespace ResourceCaching
{
    /// <summary>
    /// The resources of the forms a painter draws, read once per resource dictionary.
    /// </summary>
    internal class ResourceCache
    {
        private readonly Dictionary<DictionaryTypes.DictionaryObject, ResourceDictionary> resources = new Dictionary<DictionaryTypes.DictionaryObject, ResourceDictionary>();

        public ResourceDictionary Get(DictionaryTypes.DictionaryObject dictionary)
        {
            if (!resources.TryGetValue(dictionary, out ResourceDictionary value))
            {
                value = new ResourceDictionary(dictionary);
                resources[dictionary] = value;
            }
            return value;
        }
    }
}
