using System;
using UnityEngine;

[Serializable]
public class Hide : MonoBehaviour
{
	// True while the tank is hidden.
	public bool bool2;
}
