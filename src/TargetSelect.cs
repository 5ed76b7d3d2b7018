/// <summary>
/// The kinds of target the item radar points at.
/// </summary>
public enum TargetSelect
{
	Blackhole_Bomb_Drop
}
