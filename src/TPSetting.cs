/// <summary>
/// What the player holds: hearts, black-hole bombs, storm bombs and supply items. Each count
/// starts from what the last run saved; the Set calls save the count held now.
/// </summary>
public static class TPSetting
{
	public static int HeartItem = TPPlayerPrefs.GetInt("HeartItem", "Save");
	public static int BHBomb = TPPlayerPrefs.GetInt("BHBomb", "Save");
	public static int SBomb = TPPlayerPrefs.GetInt("SBomb", "Save");
	public static int SupplyItem = TPPlayerPrefs.GetInt("SupplyItem", "Save");

	public static void SetHeartItem()
	{
		TPPlayerPrefs.SetInt("HeartItem", "Save", HeartItem);
	}

	public static void SetBHBomb()
	{
		TPPlayerPrefs.SetInt("BHBomb", "Save", BHBomb);
	}

	public static void SetSBomb()
	{
		TPPlayerPrefs.SetInt("SBomb", "Save", SBomb);
	}

	public static void SetSupplyItem()
	{
		TPPlayerPrefs.SetInt("SupplyItem", "Save", SupplyItem);
	}
}
