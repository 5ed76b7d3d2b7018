using UnityEngine;
using System.Collections;

/// <summary>
/// Shows tooltip number TipIndex (Tips[TipIndex] when there is one) until ToolTipLostTimer hides
/// it 3 seconds later.
/// </summary>
public class ToolTip : MonoBehaviour
{
	public static ToolTip MyScript;
	public GUITexture MyTip;
	public Texture[] Tips;
	public int TipIndex;
	public float TipTime;			// 보인 시각

	void Awake()
	{
		MyScript = this;
	}

	public IEnumerator ToolTiper(float time, int index)
	{
		TipTime = time;
		TipIndex = index;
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
