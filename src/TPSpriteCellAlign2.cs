/// <summary>
/// Alignment flags: X_MASK isolates the horizontal bits, Y_MASK the vertical; zero means centred.
/// </summary>
public enum TPSpriteCellAlign2 : int
{
	CENTER = 0,
	X_CENTER = 0,
	X_LEFT = 16,
	X_RIGHT = 32,
	X_MASK = 48,
	Y_CENTER = 0,
	Y_TOP = 2,
	Y_BOTTOM = 1,
	Y_MASK = 3,
}
