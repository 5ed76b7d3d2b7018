using UnityEngine;
using System.Collections;

/// <summary>
/// The tutorial's help caption 1 (how to move). It comes in when Mission1's play starts, with the
/// pads held back while it enters (IsCaption1), and closes when a pad is let go or Mission1 hands
/// over, whichever comes first (IsCaption1F).
/// </summary>
public class HelpManager : MonoBehaviour {
	public static bool IsCaption1;
	public static bool IsCaption1F;
	public static Animation MyAnimation2;

	public Animation MyAnimation;
	public GUITexture Caption1;

	void Awake () {
		MyAnimation2 = MyAnimation;
		IsCaption1 = false;
		IsCaption1F = false;
	}

	IEnumerator Start () {
		while (DB.HelpStart == false) yield return null;
		IsCaption1 = true;
		Caption1.enabled = true;
		MyAnimation2.Play("HelpManager-Caption1OpenAction");
		yield return new WaitForSeconds(MyAnimation2["HelpManager-Caption1OpenAction"].length);
		IsCaption1 = false;

		while (DB.PlayWave == false && IsCaption1F == false) yield return null;
		IsCaption1F = true;
		MyAnimation2.Play("HelpManager-Caption1CloseAction");
		yield return new WaitForSeconds(MyAnimation2["HelpManager-Caption1CloseAction"].length);
		Caption1.enabled = false;
	}
}
