/// <summary>
/// The store the game was built for, which decides where achievements go.
/// </summary>
public static class UIRootA
{
	public enum Store
	{
		GOOGLE_PLAY,
		AMAZON_APPSTORE,
		APP_STORE
	}

	public static Store StoreType = Store.APP_STORE;
}
