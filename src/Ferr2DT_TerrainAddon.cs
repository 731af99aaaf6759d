//
//	Ferr 2D TerrainPath Addon
//
using UnityEngine;


/* --------------------------------------------------------------

	Ferr2DT_FillMode enum
	
	This is a simple enum of mode types for filling under a path.
	
*/ // ----------------------------------------------------------
public enum Ferr2DT_FillMode
{
	/// <summary>Closes the bottom.</summary>
	Closed,
	/// <summary>Doesn't close the bottom, but instead stretches the path ends out to the bottom of the screen.</summary>
	Skirt,
	/// <summary>Doesn't fill at all.</summary>
	None,
	/// <summary>Inverts the clipping procedure - sorta like holes.</summary>
	InvertedClosed,
	/// <summary>Only renders the fill, no border. Could be useful for stuff!</summary>
	FillOnlyClosed,
	/// <summary>Only renders the fill, no border. Could be useful for stuff!</summary>
	FillOnlySkirt,
}
/* ----------------------------------------------------------- */



/* --------------------------------------------------------------

	Ferr2DT_TerrainDirection enum
	
	Although it really only has 3 commonly used values, it had
	to be an enum (over a bool) to represent both the None and
	Bottom states.
*/ // ----------------------------------------------------------
public enum Ferr2DT_TerrainDirection
{
	/// <summary>Normal terrain path, aligned to top.</summary>
	Top,
	/// <summary>Terrain aligned to the left.</summary>
	Left,
	/// <summary>Terrain aligned to the right.</summary>
	Right,
	/// <summary>Terrain aligned to the bottom.</summary>
	Bottom,
	/// <summary>Doesn't form a path or produce a PolyCollider2D</summary>
	None = 100
}
/* ----------------------------------------------------------- */
