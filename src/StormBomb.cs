using UnityEngine;
using System.Collections;
/// <summary>
/// Storm bomb. Its behaviour depends on whether BattleStack has a maximum above zero.
/// </summary>
public class StormBomb : TPObject{
	public MeshRenderer MyMeshRenderer;
	//Move
	private bool MyLand;
	private float Bomby;
	
	public Transform MyTransform;
	
	public StormBomb MyScript;
	
	public Explosion_StormBomb MyExplo1;
		
	void OnEnable ()
	{
		// MyLand is reset before the Timer coroutine is restarted by name on each enable.
		MyLand = false;
		StartCoroutine ("Timer");
	}
	
	// Use this for initialization
	void Start ()
	{
		if(!MyScript)
		{
			MyScript = this;
		}	
		
		//같이 싸우는 이팩트
		EffectSystem.CreateEffect(("_Swarm_PowerUp_" + STGManagerData.NatureIndex).ENLToInt(), TPTool.TempTransform.Copy2MyPos2AddPosY(MyTransform, 50).position, MyTransform.rotation);
		
		
		// With stacking on, the timer is 20 and each Start raises Level and the shared Stack by
		// one until Level reaches Max. Material slot 1 is swapped to red, so the renderer needs at
		// least two materials.
		if (BattleStack.Max > 0)
		{
			TimerMax = 20;
			
			if (!(Level >= BattleStack.Max))
			{
				Level += 1;
				BattleStack.Stack += 1;
				Material[] materials = MyMeshRenderer.materials;
				materials[1] = Resources.Load("_Objects_/__Attacker/RadioActive/__Material/StormBomb_Red_Material", typeof(Material)) as Material;
				MyMeshRenderer.materials = materials;
				iTween.ShakeScale(gameObject, new Vector3(0.5f, 0.5f, 0.5f), 0.5f);
			}
			
			// Only levels 2 and 3 get their own effect.
			if(Level == 2)			EffectSystem.CreateEffect(147, MyTransform.position, MyTransform.rotation);  
			else if(Level == 3)		EffectSystem.CreateEffect(148, MyTransform.position, MyTransform.rotation); 
			
		}
		else
		{
			// Without stacking, the mesh hides after 0.1 seconds, the timer is 10, and both the
			// root audio and the last child's audio play. The bomb needs at least one child.
			EffectSystem.CreateEffect(150, MyTransform.position, MyTransform.rotation); 
			StartCoroutine( 
			this.TPWaitForTime(0.1f, delegate(TPCode t) 
			{
				MyMeshRenderer.enabled = false;
			}));
			Bomby = -25;
			TimerMax = 10;
			
			MyTransform.GetComponent<AudioSource>().Play();
			MyTransform.GetChild(MyTransform.childCount-1).GetComponent<AudioSource>().Play();
			EffectSystem.CreateEffect(271, MyTransform.position, MyTransform.rotation); 
		}

	}
	
	public int Level;
	public int TimerMax;
	
	/// <summary>
	/// A frame after it is thrown (Start has set TimerMax by then) the bomb lands and goes off:
	/// its explosion shows and every monster takes the storm (StormBombAct). TimerMax seconds
	/// later the bomb is spent and back in BulletManager's pool.
	/// </summary>
	IEnumerator Timer ()
	{
		yield return null;
		MyLand = true;
		MyExplo1.gameObject.SetActive(true);
		foreach(GameObject mon in GameObject.FindGameObjectsWithTag("Monster"))
			mon.BroadcastMessage("StormBombAct", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(TimerMax);
		MyExplo1.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
}
