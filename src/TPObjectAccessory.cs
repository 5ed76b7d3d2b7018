using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One object's clock and the TPCodes running on it.
/// </summary>
public class TPObjectAccessory
{
	public List<TPCode> Codes = new List<TPCode>();

	public float FPSTime
	{
		get { return Time.time; }
	}

	public void AddCode(TPCode code)
	{
		if (!Codes.Contains(code)) Codes.Add(code);
	}

	public void RemoveCode(TPCode code)
	{
		Codes.Remove(code);
	}
}
