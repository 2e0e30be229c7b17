/*
 * Animates the boost effect by flipping the z scale of four parts between 0.12 and -0.12 every
 * 0.05 seconds, starting as soon as the object wakes.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedUpEffect : MonoBehaviour
{
	public Transform up_L;
	public Transform down_L;
	public Transform up_R;
	public Transform down_R;
	public virtual void Awake()
	{
		this.InvokeRepeating("SpeedUp", 0f, 0.05f);
	}

	public virtual void SpeedUp()
	{
		// Each branch toggles between the two values, and the tested value only decides where any
		// other z lands: up_L and down_R go to 0.12, down_L and up_R go to -0.12; the comparisons
		// use exact float equality.
		if (this.up_L.localScale.z == 0.12f)
		{
			this.up_L.localScale = new Vector3(this.up_L.localScale.x, this.up_L.localScale.y, -0.12f);
		}
		else
		{
			this.up_L.localScale = new Vector3(this.up_L.localScale.x, this.up_L.localScale.y, 0.12f);
		}
		if (this.down_L.localScale.z == -0.12f)
		{
			this.down_L.localScale = new Vector3(this.down_L.localScale.x, this.down_L.localScale.y, 0.12f);
		}
		else
		{
			this.down_L.localScale = new Vector3(this.down_L.localScale.x, this.down_L.localScale.y, -0.12f);
		}
		if (this.up_R.localScale.z == -0.12f)
		{
			this.up_R.localScale = new Vector3(this.up_R.localScale.x, this.up_R.localScale.y, 0.12f);
		}
		else
		{
			this.up_R.localScale = new Vector3(this.up_R.localScale.x, this.up_R.localScale.y, -0.12f);
		}
		if (this.down_R.localScale.z == 0.12f)
		{
			this.down_R.localScale = new Vector3(this.down_R.localScale.x, this.down_R.localScale.y, -0.12f);
		}
		else
		{
			this.down_R.localScale = new Vector3(this.down_R.localScale.x, this.down_R.localScale.y, 0.12f);
		}
	}

}
