/*
 * Untyped importer delegate mapping one input object to a converted object.
 */
namespace LitJson
{
    internal delegate object ImporterFunc(object input);
}
