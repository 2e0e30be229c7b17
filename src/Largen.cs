using System;
using UnityEngine;

[Serializable]
public class Largen : MonoBehaviour
{
	// 2 while the skill is active.
	public int STATE;
}
