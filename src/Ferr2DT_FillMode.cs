/*
 * Six fill choices, with Closed as the zero default value.
 */
using UnityEngine;

public enum Ferr2DT_FillMode 
{
	Closed,
	Skirt,
	None,
	InvertedClosed,
	FillOnlyClosed,
	FillOnlySkirt,
}
