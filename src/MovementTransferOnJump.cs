/*
 * Enumerates four named jump transfer modes with explicit values 0 to 3.
 */
using System;
using UnityEngine;

[Serializable]
public enum MovementTransferOnJump
{
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3
}
