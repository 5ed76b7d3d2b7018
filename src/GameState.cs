/// <summary>
/// The captain's state as the monsters and the pads see it: playing, or dead.
/// </summary>
public enum GameState { PLAY, DIE }
