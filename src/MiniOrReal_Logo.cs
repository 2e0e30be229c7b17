/*
 * Shows the background sprite only for the Mini game type and hides it otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class MiniOrReal_Logo : MonoBehaviour
{
	public exSprite bgTexture;
	public virtual void Awake()
	{
		if (Game_Information.gameType == "Mini")
		{
			this.bgTexture.enabled = true;
		}
		else
		{
			this.bgTexture.enabled = false;
		}
	}

}
