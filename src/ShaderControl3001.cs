/*
 * Moves this renderer's own material to render queue 3001 on start.
 */
using System;
using UnityEngine;

[Serializable]
public class ShaderControl3001 : MonoBehaviour
{
	public virtual void Start()
	{
		this.renderer.material.renderQueue = 3001;
	}

}
