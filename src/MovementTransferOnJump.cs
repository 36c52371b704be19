/*
 * Declares four serializable named modes, from None through PermaLocked.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
