/*
 * Starts a network server for 3 connections on the shared port once each time the flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class TestStartServer : MonoBehaviour
{
	public bool @bool;
	public virtual void Update()
	{
		if (this.@bool)
		{
			this.@bool = false;
			Network.InitializeServer(3, Network_Information.GetConnectPort());
		}
	}

}
