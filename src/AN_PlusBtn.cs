/*
 * Two enums listing annotation styles and size options for a button.
 */
using UnityEngine;

public enum AN_PlusBtnAnnotation
{
	ANNOTATION_NONE,
	ANNOTATION_BUBBLE,
	ANNOTATION_INLINE
}

public enum AN_PlusBtnSize
{
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD
}
