using UnityEngine;

/// <summary>
/// EnergySavePoint is the game time (TPCode.WhatTimeIsNow) of the last continue.
/// </summary>
public static class DataSave
{
	public static float EnergySavePoint = 0;
}
