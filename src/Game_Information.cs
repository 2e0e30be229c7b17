using System;
using UnityEngine;

[Serializable]
public class Game_Information : MonoBehaviour
{
	// "Mini" or "Real".
	public static string gameType;
}
