/// <summary>
/// The planet energy gauge: BarX is its full width in pixels, 4 of them the frame.
/// </summary>
public static class HomeEnergyGage
{
	public static float BarX = 204f;
}
