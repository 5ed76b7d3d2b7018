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
	
	float FireTime;

	/// <summary>
	/// Every 3 s the next rocket of the pool leaves the boss, pointing up, unless it is still flying.
	/// </summary>
	void Update() {
		FireTime += Time.deltaTime;
		if(FireTime < 3.0f) return;
		FireTime = 0;
		Transform rocket = MyRocketTrans[RktAFireNum % MyRocketTrans.Length];
		if(rocket.gameObject.activeSelf) return;
		RktAFireNum++;
		rocket.position = MyTransform.position;
		rocket.rotation = Quaternion.Euler(-60.0f, Random.Range(0.0f, 360.0f), 0);
		rocket.gameObject.SetActive(true);
	}
}
