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

	void Update()
	{
	}
}
