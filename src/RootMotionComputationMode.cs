/*
 * Three implicitly numbered options: Z translation, XZ translation, or translation with rotation.
 */
using UnityEngine;


public enum RootMotionComputationMode
{
	ZTranslation,
	XZTranslation,
	TranslationAndRotation
}
