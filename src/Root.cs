using UnityEngine;

/// <summary>
/// The game's root: the special bombs' button data (0 black hole, 1 storm: the icon and the
/// seconds of cooldown left), the texture loader, and the bomb last deployed.
/// </summary>
public class Root
{
	public static Root Instance = new Root();

	public ResourceManager mgr = new ResourceManager();
	public InfoManager infoManager = new InfoManager();
	public int curBombType;
	public int curBombLauncherType;

	Root()
	{
		infoManager.exdatas = new ExData[] { new ExData { icon = mgr.Load("icon_skill_bh") }, new ExData { icon = mgr.Load("icon_skill_sm") } };
	}

	public class ExData
	{
		public Texture icon;
		public float cd;
	}

	public class InfoManager
	{
		public ExData[] exdatas;
	}

	public class ResourceManager
	{
		/// <summary>
		/// A texture from Resources/Textures by name.
		/// </summary>
		public Texture Load(string name)
		{
			return Resources.Load("Textures/" + name) as Texture;
		}
	}
}
