using UnityEngine;

/// <summary>
/// The item radar's pointer: what kind of item it points at, whether it has a target, and the
/// dropped black-hole bomb it points at.
/// </summary>
public static class RadarA
{
	public static TargetSelect Target = TargetSelect.Blackhole_Bomb_Drop;

	public static bool Target_YN = false;

	public static Transform Radar_Target_Blackhole_Bomb;
}
