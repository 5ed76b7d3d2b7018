using UnityEngine;
using System.Collections;

/// <summary>
/// The ShowItemText object: shows the picked-up item's text for 1.5 s.
/// </summary>
public class ShowItemText : MonoBehaviour
{
	public GUIText ItemText;

	void Start()
	{
		ItemText.enabled = false;
	}

	IEnumerator Sent()
	{
		ItemText.enabled = true;
		yield return new WaitForSeconds(1.5f);
		ItemText.enabled = false;
	}
}
