using UnityEngine;

/// <summary>
/// The colour of each MivoTixColor name.
/// </summary>
public class MivoTixColorTable
{
	public static MivoTixColorTable INSTANCE = new MivoTixColorTable();

	private Color[] Colors = { new Color(1f, 0.75f, 0.2f, 1f) };

	public Color GetColor(MivoTixColor name)
	{
		return Colors[(int)name];
	}
}
