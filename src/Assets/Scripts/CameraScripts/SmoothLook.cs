/*
 * Declares enums for mouse input axes, camera target properties and screen touch regions, plus a
 * struct pairing an index, a distance and a name.
 */
using UnityEngine;

public enum MouseCodeEnum
{
	None = 0,
	ScrollWheel = 1,
	X = 2,
	Y = 3
}

public enum TargetEnum
{
	Height = 0,
	Distance = 1,
	PanX = 2,
	PanY = 3,
	Pivot = 4
}

public enum TouchPosition
{
	Top = 0,
	Middle = 1,
	Bottom = 2,
	TopLeft = 3,
	TopRight = 4,
	MiddleLeft = 5,
	MiddleRight = 6,
	BottomLeft = 7,
	BottomRight = 8,
	FreeStyle = 9
}

struct casthit
{
	public int index;
	public float distance;
	public string name;
}
