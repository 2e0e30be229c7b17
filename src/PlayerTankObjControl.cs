/*
 * Holds the object from which SpeedUp makes the boost effect.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerTankObjControl : MonoBehaviour
{
	public GameObject speedUpEffect;
}
