/*
 * Plays the named clip on this object's Animation component.
 */
using System;
using UnityEngine;

[Serializable]
public class ninja : MonoBehaviour
{
	public virtual void PlayAnimationClip(string anim)
	{
		this.animation.Play(anim);
	}

}
