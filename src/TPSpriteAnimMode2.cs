/// <summary>
/// Playback modes for sprite animation, from stopped through looping and ping-pong.
/// </summary>
public enum TPSpriteAnimMode2 : int
{
	STOP = 0,
	NORMAL = 1,
	REVERSE = 2,
	PINGPONG = 3,
	LOOP = 4,
}
