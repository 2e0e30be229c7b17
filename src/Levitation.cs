using System;
using UnityEngine;

[Serializable]
public class Levitation : MonoBehaviour
{
	// 2 while the skill is active.
	public int STATE;
}
