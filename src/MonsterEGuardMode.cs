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
		
	/// <summary>
	/// Guard, which E runs while it does not chase: it holds its guard post and faces
	/// TargetTransform.
	/// </summary>
	void Update()
	{	
		Smooth = Time.deltaTime * 2f;
		MyTransform.position = Vector3.Lerp(MyTransform.position, MyMainScp.GuardCenter.position, Smooth);
		MyTransform.LookAt(TargetTransform);
	}	
}
