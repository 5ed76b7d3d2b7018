using UnityEngine;

public class MonsterEGuardMode : MonoBehaviour 
{	
	public Transform MyTransform;	
	public Transform TargetTransform;
	public Animation MyAnimation;
	public MonsterEGuardMode MyScript;
	public MonsterELife_Pre MyMainScp;
	private float Smooth;
	
	void Start()
	{
	}
		
	void OnEnable()
	{
		// MyScript switches itself off whenever it is enabled.
		MyScript.enabled = false;
	}
		
	void Update()
	{	
		
		
	}	
}
