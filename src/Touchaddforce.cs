/*
 * Holds the tank's current speed and boost flag; SpeedUp sets both.
 */
using System;
using UnityEngine;

[Serializable]
public class Touchaddforce : MonoBehaviour
{
	public bool is_speedup;
	public int tankspd;
}
