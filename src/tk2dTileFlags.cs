/*
 * Tile flags; each value is one bit, so they combine.
 */
using tk2dRuntime;

[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 16777216,
	FlipY = 33554432,
	Rot90 = 67108864,
}
