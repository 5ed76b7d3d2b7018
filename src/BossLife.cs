using UnityEngine;

public class BossLife : MonoBehaviour {
	
	public static int RktAFireNum = 0;
	public static float Inaccuracy;

	public Transform MyTransform;
	public RocketA_Boss[] MyRocketAScp;
	public Transform[] MyRocketTrans;
		
	void Start () {
	}
	
	/// <summary>
	/// Each enable restarts the grow effect on this transform from the origin, with value 300.
	/// </summary>
	void OnEnable() {
		StartCoroutine(Lv1.GrowCircle2(Vector3.zero, 300.0f, this.transform, 0));
	}
	
	void Update() {
	}
}
