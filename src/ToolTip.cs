using UnityEngine;
using System.Collections;

/// <summary>
/// ToolTiper shows tooltip number index (Tips[index] when there is one); ToolTipLostTimer hides it
/// 3 seconds later.
/// </summary>
public class ToolTip : MonoBehaviour
{
	public static ToolTip MyScript;
	public GUITexture MyTip;
	public Texture[] Tips;

	void Awake()
	{
		MyScript = this;
	}

	public IEnumerator ToolTiper(float time, int index)
	{
		if(index < Tips.Length) MyTip.texture = Tips[index];
		MyTip.enabled = true;
		yield break;
	}

	IEnumerator ToolTipLostTimer()
	{
		yield return new WaitForSeconds(3f);
		MyTip.enabled = false;
	}
}
