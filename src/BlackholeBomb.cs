/*
 * A pooled black-hole bomb. Each time it is activated, it registers itself and its three explosion
 * effects for RPC and runs ExplosionLoop. That loop bursts after two seconds, then alternates a
 * wide smoke phase with a narrower one and leaves a fire between them, for as long as the object
 * stays active. OnDisable undoes the RPC registration. Fires it leaves are parented under
 * Blackhole_Manager and counted there, and SaveOnExit removes them again.
 */
using UnityEngine;
using System.Collections;
using mset;

public class BlackholeBomb : TPObject {
	public SphereCollider BlackholeBombColider;
	public BlackholeBomb MyScript;
	/// <summary>
	/// Length in seconds of the smoke phase now running; ExplosionLoop rewrites it before each
	/// wait.
	/// </summary>
	public static float BBTime;

	public static bool IsBlackhole = false;
	
	public MeshRenderer MyMeshRenderer;

	public LandmineExplosion MyExpParticle0;
	public LandmineExplosion MyExpParticle1;
	public LandmineExplosion MyExpParticle2;
	public Transform MyTRanParticle0;
	public Transform MyTRanParticle1;
	public Transform MyTRanParticle2;
	float Bullety;
	public AudioClip LandBomb_Explosion;
	public AudioClip BlackholeBomb_Wind;
	public GameObject Fire_Prefab;
	public int MyObjectsIndex = TPNetwork.EMPTY;
	
	void Start(){
	}
	
	void OnEnable() {
		// Only single-player turns the trigger on here; in multiplayer this script leaves it as it
		// is.
		if(!InSceneMng.Multi) this.BlackholeBombColider.enabled = true;
		TPView.AddForRPC( this );
		TPView.AddForRPC( MyExpParticle0 );
		TPView.AddForRPC( MyExpParticle1 );
		TPView.AddForRPC( MyExpParticle2 );
		StartCoroutine(ExplosionLoop());
	}
	
	void OnDisable() {
		if(!InSceneMng.Multi) this.BlackholeBombColider.enabled = false;
		// A bomb spawned with an object index is deregistered by that index; one whose index is
		// still EMPTY is deregistered by script reference.
		if( TPNetwork.EMPTY != this.MyObjectsIndex ) TPView.Remove_Object_For_RPC( this.MyObjectsIndex );
		else TPView.Remove_Scripts_For_RPC( this );
		
		TPView.Remove_Scripts_For_RPC( MyExpParticle0 );
		TPView.Remove_Scripts_For_RPC( MyExpParticle1 );
		TPView.Remove_Scripts_For_RPC( MyExpParticle2 );
	}
	
	IEnumerator ExplosionLoop()
	{
		// The bomb stays hidden for the first second, becomes triggerable at one second, and
		// bursts at the two-second mark.
		MyMeshRenderer.enabled = false;
		MyExpParticle0.gameObject.SetActive(false);
		MyExpParticle1.gameObject.SetActive(false);
		MyExpParticle2.gameObject.SetActive(false);
		
		yield return new WaitForSeconds(1.0f);
		if(!InSceneMng.Multi) this.BlackholeBombColider.enabled = true;
		
		yield return new WaitForSeconds(1.0f);

		// Stop cuts anything still playing on this source before both clips start together at the
		// current effect volume.
		AudioSource s =  GetComponent<AudioSource>();
		s.Stop();
		s.volume = GameOptionData.SE_Vol;
		if( GameOptionData.OD_SE ){
			s.PlayOneShot( LandBomb_Explosion );
			s.PlayOneShot( BlackholeBomb_Wind );
		}
		

		MyExpParticle0.gameObject.SetActive(true);
		MyExpParticle1.gameObject.SetActive(true);
		MyExpParticle2.gameObject.SetActive(true);
		MyExpParticle0.StartSetting(100);
		MyExpParticle1.StartSetting(100);
		MyExpParticle2.StartSetting(100);
		ParticleManager.FireBlackholeBombExplosion(this.transform.position);

		// One pass lasts 52.95 + 32.55 = 85.5 s. The loop has no exit and ends only when the
		// GameObject is deactivated, which stops its coroutines.
		while(true){
			MyTRanParticle0 = MyExpParticle0.Psmoke3.transform;
			MyTRanParticle1 = MyExpParticle1.Psmoke3.transform;
			MyTRanParticle2 = MyExpParticle2.Psmoke3.transform;

			// The three smoke transforms are re-pinned to the bomb's local position each cycle;
			// the negative x and z of the second copy mirror it against the first.
			MyExpParticle0.Psmoke3.transform.localPosition = this.gameObject.transform.localPosition;
			MyExpParticle1.Psmoke3.transform.localPosition = this.gameObject.transform.localPosition;
			MyExpParticle2.Psmoke3.transform.localPosition = this.gameObject.transform.localPosition;
			
			MyExpParticle0.Psmoke3.transform.localScale = new Vector3(23, 30.5f, 23);
			MyExpParticle1.Psmoke3.transform.localScale = new Vector3(-23, 30.5f, -23);
			MyExpParticle2.Psmoke3.transform.localScale = new Vector3(6.5f, 30.5f, 6.5f);
			
			BlackholeBomb.BBTime = 52.95f;
			yield return new WaitForSeconds(BlackholeBomb.BBTime);
			
			// A fire drops at the end of the wide phase; with LifeTime 10 and Scale 5 it burns out
			// 10 s into the 32.55 s narrow phase.
			TPInstantiate2(Fire_Prefab, this.transform.position, Quaternion.identity, 2 /*플레이어*/, Fire.PERIOD, 10.0f, 5.0f);

			MyExpParticle0.Psmoke3.transform.localScale = new Vector3(10.5f, 20.5f, 10.5f);
			MyExpParticle1.Psmoke3.transform.localScale = new Vector3(-10.5f, 20.5f, -10.5f);
			MyExpParticle2.Psmoke3.transform.localScale = new Vector3(2.5f, 20.5f, 2.5f);

			InGameSoundControl.SoundMSC( SoundDataIndex.LandBomb_Damage_Trap );
			
			BlackholeBomb.BBTime = 32.55f;
			yield return new WaitForSeconds(BlackholeBomb.BBTime);

		}
	}
	
	public static void SaveOnExit()
	{
		// Every child of Blackhole_Manager is a fire counted by TPInstantiate2, so Index drops by
		// one per child. Destroy takes effect after the frame, so the enumeration is not
		// disturbed.
		foreach(Transform child in Blackhole_Manager.MyTransform)
		{
			Destroy(child.gameObject);
			Blackhole_Manager.Index--;
		}
	}
	
	/// <summary>
	/// Leaves a fire of the team's layer where the bomb is, held by Blackhole_Manager (which counts
	/// it) and scaled up Scale times; a PERIOD fire burns out after LifeTime seconds.
	/// </summary>
	void TPInstantiate2(GameObject Prefab, Vector3 Position, Quaternion Rotation, int Team, Fire Kind, float LifeTime, float Scale)
	{
		GameObject fire = (GameObject)Instantiate(Prefab, Position, Rotation);
		fire.layer = Team;
		fire.transform.localScale = fire.transform.localScale * Scale;
		fire.transform.parent = Blackhole_Manager.MyTransform;
		Blackhole_Manager.Index++;
		if(Kind == Fire.PERIOD) Destroy(fire, LifeTime);
	}
}
