using System;
using UnityEngine;

[Serializable]
public class l : MonoBehaviour
{
	// The Minify skill; 2 while it is active.
	public int STATE;
}
