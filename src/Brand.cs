/*
 * Declares a two-value Brand enum and a parameterless, void-returning JumpDelegate type.
 */
using UnityEngine;

public enum Brand {
	MASH=0,
	SolviTia=1
}

public delegate void JumpDelegate();
