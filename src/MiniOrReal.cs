/*
 * Destroys the tank objects that do not match the current game type: the real set in Mini games
 * and the mini set in Real games.
 */
using System;
using UnityEngine;

[Serializable]
public class MiniOrReal : MonoBehaviour
{
	public GameObject[] miniTanks;
	public GameObject[] realTanks;
	public Renderer moerGamesIcon;
	public Material realIconMaterial;
	public Material miniIconMaterial;
	public virtual void Awake()
	{
		if (Game_Information.gameType == "Mini")
		{
			foreach (GameObject tank in this.realTanks)
			{
				UnityEngine.Object.Destroy(tank);
			}
		}
		else
		{
			// Any other game type leaves both sets in place.
			if (Game_Information.gameType == "Real")
			{
				foreach (GameObject tank in this.miniTanks)
				{
					UnityEngine.Object.Destroy(tank);
				}
			}
		}
	}

}
