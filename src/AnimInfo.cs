/*
 * Value type grouping animation timing and weights with paired current/previous and start/end
 * positions and axes, plus a total rotation.
 */
using UnityEngine;

public struct AnimInfo
{
	public float currentNormalizedTime;
	public float previousNormalizedTime;
	public float currentWeight;
	public float contributingWeight;

	public Vector3 currentPosition;
	public Vector3 previousPosition;
	public Vector3 startPosition;
	public Vector3 endPosition;
	public Vector3 currentAxis;
	public Vector3 previousAxis;
	public Vector3 startAxis;
	public Vector3 endAxis;

	public Quaternion totalRotation;
}
