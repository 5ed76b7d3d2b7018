/// <summary>
/// Whether the sphere indicator shows; a lightning carrier turns it on when it appears.
/// </summary>
public static class SphereIndicator {
	public static bool MyVisibility;
}
