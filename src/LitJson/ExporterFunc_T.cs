/*
 * Typed exporter delegate, the generic public counterpart of the internal ExporterFunc.
 */
namespace LitJson
{
    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
}
