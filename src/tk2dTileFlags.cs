/// <summary>
/// Tile flags in bits 24, 25 and 26 that can be combined with OR.
/// </summary>
[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 16777216,
	FlipY = 33554432,
	Rot90 = 67108864,
}
