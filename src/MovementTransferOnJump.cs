using System;

/* =============================================================================================================
 * Movement Transfer On Jump
 * =============================================================================================================*/

[Serializable]
public enum MovementTransferOnJump
	{
	/// <summary>
	/// Unity saves this by number, so adding or reordering values changes what saved settings mean.
	/// </summary>
	None, // do not transfer movement
	InitTransfer, // apply once at the beginning
	PermaTransfer,//  apply all the time
	PermaLocked, // enforce absolute velocity transfer
	}
