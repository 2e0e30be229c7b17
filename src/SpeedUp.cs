/*
 * Runs a five-second speed boost: setting the trigger flag raises the tank speed to 2.5 times the
 * base speed, spawns an effect under a mount point and adapts it to the tank's skill. After five
 * seconds, or when the component is destroyed, the base speed returns and the effect is removed.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedUp : MonoBehaviour
{
	public PlayerProperty playerproperty;
	public Touchaddforce touchaddforce;   //呼叫另外腳本裡面的全域變數，必須先把那個腳本至於此腳本
	public PlayerTankObjControl playerTankObjControl;
	public float time;
	/// <summary>
	/// Trigger: Update clears it on the next frame and sets bool2, which stays true while the boost
	/// runs.
	/// </summary>
	public bool @bool;
	public bool bool2;
	public Transform speedUpEffectPoint;
	public GameObject speedUpEffectObj;
	public Hide ownHideSkill;
	public Largen ownLargenSkill;
	public Minify ownMinifySkill;
	public Levitation ownLevitationSkill;
	public string ownWhatSkill;
	public FeiJiControl feiJiControl;
	public virtual void Update()
	{
		if (this.@bool)
		{
			this.time = Time.time;
			this.@bool = false;
			this.bool2 = true;
			this.touchaddforce.is_speedup = true;
			// The cast truncates, e.g. base speed 7 gives 17.5, stored as 17.
			this.touchaddforce.tankspd = (int)(this.playerproperty.spd * 2.5f);
			// The effect is skipped when a FeiJiControl reference is set.
			if (this.feiJiControl == null)
			{
				// Removing an earlier effect keeps a retrigger from leaving two behind.
				if (this.speedUpEffectObj != null)
					UnityEngine.Object.Destroy(this.speedUpEffectObj);
				this.speedUpEffectObj = (GameObject)UnityEngine.Object.Instantiate(this.playerTankObjControl.speedUpEffect, this.speedUpEffectPoint.position, this.speedUpEffectPoint.rotation);
				this.speedUpEffectObj.name = "SpeedUpEffect";
				this.speedUpEffectObj.transform.parent = this.speedUpEffectPoint;
			}
			// The skill search runs only until some skill is cached, then never again.
			if (this.ownHideSkill == null && this.ownLargenSkill == null && this.ownMinifySkill == null && this.ownLevitationSkill == null)
				this.CheckOwnSkill();
			this.CheckSkillState();
		}
		// E.g. a boost started at 12.0 ends on the first frame at 17.0 or later.
		if (this.bool2 && !(Time.time - this.time < 5f))
		{
			this.touchaddforce.tankspd = this.playerproperty.spd;
			this.touchaddforce.is_speedup = false;
			this.bool2 = false;
			if (this.speedUpEffectObj != null)
				UnityEngine.Object.Destroy(this.speedUpEffectObj);
		}
		// In player state 3 the effect is removed every frame, while the speed boost itself keeps
		// running.
		if (this.speedUpEffectObj != null && this.playerproperty.STATE == 3)
			UnityEngine.Object.Destroy(this.speedUpEffectObj);
	}

	public virtual void OnDestroy()
	{
		// Restores base speed so a running boost does not outlive this component.
		this.touchaddforce.tankspd = this.playerproperty.spd;      //停止運轉前執行的動作 OnDestroy
		this.touchaddforce.is_speedup = false;
		if (this.speedUpEffectObj != null)
			UnityEngine.Object.Destroy(this.speedUpEffectObj);
	}

	/// <summary>
	/// Looks through the whole tree from its root and caches the first kind found, checked in the
	/// order Hide, Largen, Minify, Levitation; with none found nothing is set.
	/// </summary>
	public virtual void CheckOwnSkill()
	{
		if (this.transform.root.GetComponentInChildren<Hide>() != null)
		{
			this.ownHideSkill = this.transform.root.GetComponentInChildren<Hide>();
			this.ownWhatSkill = "Hide";
		}
		else
		{
			if (this.transform.root.GetComponentInChildren<Largen>() != null)
			{
				this.ownLargenSkill = this.transform.root.GetComponentInChildren<Largen>();
				this.ownWhatSkill = "Largen";
			}
			else
			{
				if (this.transform.root.GetComponentInChildren<Minify>() != null)
				{
					this.ownMinifySkill = this.transform.root.GetComponentInChildren<Minify>();
					this.ownWhatSkill = "Minify";
				}
				else
				{
					if (this.transform.root.GetComponentInChildren<Levitation>() != null)
					{
						this.ownLevitationSkill = this.transform.root.GetComponentInChildren<Levitation>();
						this.ownWhatSkill = "Levitation";
					}
				}
			}
		}
	}

	/// <summary>
	/// Called only when a boost starts: hides the effect's renderers when Hide's bool2 is set or
	/// Levitation is at STATE 2, destroys the effect for Largen at STATE 2, and resets its scale to
	/// 1 for Minify at STATE 2.
	/// </summary>
	public virtual void CheckSkillState()
	{
		if (this.ownWhatSkill == "Hide")
		{
			if (this.ownHideSkill.bool2 && this.speedUpEffectObj != null)
			{
				foreach (Renderer effectRenderer in this.speedUpEffectObj.GetComponentsInChildren<Renderer>())
				{
					effectRenderer.enabled = false;
				}
			}
		}
		else
		{
			if (this.ownWhatSkill == "Largen")
			{
				if (this.ownLargenSkill.STATE == 2 && this.speedUpEffectObj != null)
					UnityEngine.Object.Destroy(this.speedUpEffectObj);
			}
			else
			{
				if (this.ownWhatSkill == "Minify")
				{
					if (this.ownMinifySkill.STATE == 2 && this.speedUpEffectObj != null)
					{
						this.speedUpEffectObj.transform.localScale = new Vector3(1f, 1f, 1f);
					}
				}
				else
				{
					if (this.ownWhatSkill == "Levitation")
					{
						if (this.ownLevitationSkill.STATE == 2 && this.speedUpEffectObj != null)
						{
							foreach (Renderer effectRenderer in this.speedUpEffectObj.GetComponentsInChildren<Renderer>())
							{
								effectRenderer.enabled = false;
							}
						}
					}
				}
			}
		}
	}

}
