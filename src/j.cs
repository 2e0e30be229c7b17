using System;
using UnityEngine;

[Serializable]
public class j : MonoBehaviour
{
	// The Largen skill; 2 while it is active.
	public int STATE;
}
