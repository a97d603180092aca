/// <summary>
/// Parses JSON array text into T[] using LitJson's JsonMapper.
/// </summary>
public static class JsonHelper
{
	public static T[] GetJsonArray<T>(string json)
	{
		return LitJson.JsonMapper.ToObject<T[]>(json);
	}
}
