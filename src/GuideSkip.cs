using UnityEngine;

/// <summary>
/// The durability of the tank or speed motor that is out.
/// </summary>
public static class GuideSkip
{
	public static int TankHP = 5;
}
