/// <summary>
/// Sprite kinds as separate bit values, with NOT_SPRITE as zero.
/// </summary>
public enum TPSpriteMode : int
{
	NOT_SPRITE = 0,
	SPRITE = 1,
	PLANE = 2,
	LASER = 4,
	BELT = 8,
	GUI_TEXTURE = 16,
}
