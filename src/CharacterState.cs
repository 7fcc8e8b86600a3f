/*
 * Defines five serializable character states, from Idle up to Jumping.
 */
using System;

// Character states
[Serializable]
public enum CharacterState
    {
    Idle, 
    Walking,
    Trotting,
    Running,
    Jumping,
}
