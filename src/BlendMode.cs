/*
 * Enumerates six blend modes with implicit values, numbered zero through five.
 */
using UnityEngine;

public enum BlendMode
{
	Copy,

	Multiply,
				
	MultiplyDouble,
				
	Add,
				
	AddSmoooth,

	Blend
}
