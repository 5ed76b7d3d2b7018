using UnityEngine;

/// <summary>
/// The input layer the HUD reads its virtual buttons through. A Pad binds each button to
/// GUITextures: a finger on one of them holds the button down.
/// </summary>
public static class Scripting
{
	public class Pad
	{
		GUITexture[][] bound = new GUITexture[5][];
		bool[] held = new bool[5];
		bool[] wasHeld = new bool[5];
		int frame = -1;

		public void Bind(Buttons button, params GUITexture[] textures)
		{
			bound[(int)button] = textures;
		}

		/// <summary>
		/// Reads the touches once a frame: down is the frame a finger comes on, up the frame the last
		/// one leaves.
		/// </summary>
		public bool State(Buttons button, bool down)
		{
			if (frame != Time.frameCount)
			{
				frame = Time.frameCount;
				for (int b = 0; b < held.Length; b++)
				{
					wasHeld[b] = held[b];
					held[b] = false;
					if (bound[b] == null) continue;
					foreach (Touch t in UnityEngine.Input.touches)
						foreach (GUITexture g in bound[b])
							if (t.phase != TouchPhase.Ended && g && g.HitTest(t.position)) held[b] = true;
				}
			}
			int i = (int)button;
			return down ? held[i] && !wasHeld[i] : wasHeld[i] && !held[i];
		}
	}

	public static class Input
	{
		public static bool GetButtonDown(Pad pad, Buttons button)
		{
			return pad.State(button, true);
		}

		public static bool GetButtonUp(Pad pad, Buttons button)
		{
			return pad.State(button, false);
		}
	}
}
