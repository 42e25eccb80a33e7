/*
 * Four sides with values 0 to 3, and None set apart at 100.
 */
using UnityEngine;

public enum Ferr2DT_TerrainDirection 
{
	Top,
	Left,
	Right,
	Bottom,
	None = 100
}
