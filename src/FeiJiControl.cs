/*
 * Keeps a rigidbody upright, with only its yaw kept, and pushes it upward each physics step until
 * it reaches a ceiling height, which is held between 1 and 15.
 */
using System;
using UnityEngine;

[Serializable]
public class FeiJiControl : MonoBehaviour
{
	public Camera raycamera;
	public float maxHeight;
	public bool is_Up;
	public bool is_Down;
	public FeiJiControl()
	{
		this.maxHeight = 15f;
	}

	public virtual void Awake()
	{
		this.rigidbody.freezeRotation = true;
		this.transform.eulerAngles = new Vector3(0, this.transform.eulerAngles.y, this.transform.eulerAngles.z);
		this.transform.eulerAngles = new Vector3(this.transform.eulerAngles.x, this.transform.eulerAngles.y, 0);
	}

	public virtual void FixedUpdate()
	{
		if (!(this.transform.position.y >= this.maxHeight))
		{
			this.rigidbody.AddForce(Vector3.up * 20f);
		}
		else
		{
			this.transform.position = new Vector3(this.transform.position.x, this.maxHeight, this.transform.position.z);
		}
		// The clamp runs after the height check, so a ceiling such as 20 is used for one physics
		// step before it becomes 15.
		if (this.maxHeight > 15)
		{
			this.maxHeight = 15;
		}
		if (this.maxHeight < 1)
		{
			this.maxHeight = 1;
		}
	}

}
