using UnityEngine;

public class MonsterEAttackMode : MonoBehaviour 
{
	
	public Transform MyTransform;	
	public Animation MyAnimation;
	private float Smooth;
	public MonsterEAttackMode MyScript;
	
	public MonsterELife_Pre MyMainScp;
	
	void Start()
	{
	}
		
	void OnEnable()
	{
		// MyScript is turned off as soon as it is enabled, so this mode never runs on its own.
		MyScript.enabled = false;
	}

	/// <summary>
	/// Attack, which E runs while it chases (a landmine set it off): it closes on the target and
	/// faces it.
	/// </summary>
	void Update()
	{
		Smooth = Time.deltaTime * 2f;
		MyTransform.position = Vector3.Lerp(MyTransform.position, MonsterManager_Pre.TargetTransform.position, Smooth);
		MyTransform.LookAt(MonsterManager_Pre.TargetTransform);
	}
}
