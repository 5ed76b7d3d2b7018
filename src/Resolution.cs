/// <summary>
/// The kind of screen the game runs on.
/// </summary>
public enum Resolution { PHONE, TABLET }
