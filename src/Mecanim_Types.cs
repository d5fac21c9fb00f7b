/*
 * Declares serializable enums for a corner alignment, character movement states, modes for
 * carrying movement into a jump, and a two-phase patrol cycle that repeats under six type names
 * with the same members and values.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum Alignment1 {
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot
}


[System.Serializable]
public enum CharacterState {
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4
}


[System.Serializable]
public enum MovementTransferOnJump {
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3
}


[System.Serializable]
public enum PatrolBehaviorState {
	MovingToNextPatrolPoint = 0,//enemy moving 
            WaitingForNextMove = 1      //wait for next move
}


[System.Serializable]
public enum PatrolMOState {
	MovingToNextPatrolPoint = 0,
	WaitingForNextMove = 1
}


[System.Serializable]
public enum PatrolMState {
	MovingToNextPatrolPoint = 0,
	WaitingForNextMove = 1
}


[System.Serializable]
public enum PatrolMovedState {
	MovingToNextPatrolPoint = 0,
	WaitingForNextMove = 1
}


[System.Serializable]
public enum PatrolMoverState {
	MovingToNextPatrolPoint = 0,
	WaitingForNextMove = 1
}


[System.Serializable]
public enum PatrolMovingState {
	MovingToNextPatrolPoint = 0,
	WaitingForNextMove = 1
	}
