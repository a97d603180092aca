/// <summary>
/// The store bridge on the device, through the native store plug-in.
/// </summary>
public class iap_apple : iap
{
	protected override int do_init(string obj, string method)
	{
		return StorePlugin.Init(obj, method);
	}

	public override int do_cmd(string cmd, string param)
	{
		return StorePlugin.Command(cmd, param);
	}
}
