using UnityEngine;

/// <summary>
/// The lobby screen; mInstance is the one that woke last.
/// </summary>
public class GameLobbyCtrl : MonoBehaviour
{
	public static GameLobbyCtrl mInstance;

	void Awake()
	{
		mInstance = this;
	}
}
