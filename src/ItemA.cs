/// <summary>
/// Items owned and item feats. OwnItemList and SpdMtrList are read at Index + 1, so slot 0 stands
/// for "no item".
/// </summary>
public static class ItemA
{
	public static bool AnotherCaptainGetYN = false;

	public static bool[] ItemGetTwenty = new bool[1];

	public static bool[] OwnItemList = new bool[4];

	public static bool[] SpdMtrList = new bool[4];
}
