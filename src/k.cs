using System;
using UnityEngine;

[Serializable]
public class k : MonoBehaviour
{
	// The Levitation skill; 2 while it is active.
	public int STATE;
}
