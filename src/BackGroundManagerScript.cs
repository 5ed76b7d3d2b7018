using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A background of the tutorial. Each one joins DB.BG when it wakes. When doFade is set it loses
/// deltaColor's alpha each second until it is clear; DestroyDust removes its dust.
/// SkyLandIndex is the sky and land theme that the stages start with.
/// </summary>
public class BackGroundManagerScript : MonoBehaviour {
	public static int SkyLandIndex;

	public GUITexture MyTexture;
	public ParticleEmitter Dust;
	public Color deltaColor;
	public bool doFade;

	void Awake () {
		// Backgrounds of a scene left earlier are gone, so only the live ones are kept.
		List<BackGroundManagerScript> list = new List<BackGroundManagerScript>(DB.BG);
		list.RemoveAll(bg => bg == null);
		list.Add(this);
		DB.BG = list.ToArray();
	}

	void Update () {
		if (doFade) {
			Color color = MyTexture.color;
			color.a -= deltaColor.a * Time.deltaTime;
			if (color.a <= 0) {
				color.a = 0;
				doFade = false;
			}
			MyTexture.color = color;
		}
	}

	public void DestroyDust () {
		Destroy(Dust.gameObject);
	}
}
