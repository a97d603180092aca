/*
 * Untyped exporter delegate that writes an object through the supplied JsonWriter.
 */
namespace LitJson
{
    internal delegate void ExporterFunc(object obj, JsonWriter writer);
}
