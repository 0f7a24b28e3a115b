/*
 * Declares a serializable enum with four named movement-transfer-on-jump modes.
 */
using UnityEngine;

[System.Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}
