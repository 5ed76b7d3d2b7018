/// <summary>
/// Flip flags where HV_FLIP combines the horizontal and vertical bits.
/// </summary>
public enum TPSpriteCellFlip2 : int
{
	NO_FLIP = 0,
	H_FLIP = 1,
	V_FLIP = 2,
	HV_FLIP = 3,
}
