using UnityEngine;

/// <summary>
/// The floating text that pops up messages over the play field.
/// </summary>
public class PopUpTextMeshManager
{
	public static PopUpTextMeshManager INSTANCE = new PopUpTextMeshManager();

	public GameObject Prefab
	{
		get { return (GameObject)Resources.Load("UI/PopUpTextMesh"); }
	}
}
