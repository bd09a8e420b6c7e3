/*
 * Declares a callback that receives a dictionary and one of its keys.
 */
namespace DictionaryEvents
{
	internal delegate void DictionaryCallback(DictionaryTypes.DictionaryObject dictionary, KeyModels.CMapOperator key);
}
