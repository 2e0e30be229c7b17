using System;
using UnityEngine;

[Serializable]
public class Network_Information : MonoBehaviour
{
	// The port that the server and its clients share.
	public static int GetConnectPort()
	{
		return 25000;
	}
}
