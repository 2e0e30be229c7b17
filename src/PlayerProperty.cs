/*
 * Holds a tank's base speed and a state value that SpeedUp reads.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerProperty : MonoBehaviour
{
	public int spd;
	public int STATE;
}
