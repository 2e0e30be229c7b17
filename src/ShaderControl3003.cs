/*
 * Moves this renderer's own material to render queue 3003 on start.
 */
using System;
using UnityEngine;

[Serializable]
public class ShaderControl3003 : MonoBehaviour
{
	public virtual void Start()
	{
		this.renderer.material.renderQueue = 3003;
	}

}
