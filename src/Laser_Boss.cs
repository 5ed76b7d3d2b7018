/*
 * Makes BurstTrans flicker each LateUpdate. Its y scale eases toward a random target, and its
 * rotation is set from two spin speeds, with jitter when IsRandom. The speeds ease toward zero
 * every frame, and CheckRot damps them a further 5% each second.
 */
using UnityEngine; 
using System.Collections;

public class Laser_Boss : MonoBehaviour {
 public int zigs = 0;
    public Transform MyTransform;
    public float RangeFactor = 2;

    public bool IsRandom = true;
    public int ParticleSize = 10;
	
    private Particle[] particles;

    public float RandomVec = 0.65f;
 
 public Transform BurstTrans;

    public static float ParticleEnergy = 0;	
 								float LaserFaceFac=1;
								float LaserRotYSpd=0;
								float LaserRotXSpd=0; 
 void Start () {
	}
	
	void OnEnable () {
	StartCoroutine("CheckRot");
	}
	
	  void LateUpdate()
    {
        // A Lerp of 0.2 toward 0 keeps 80% of the speed each frame.
        LaserRotYSpd=Mathf.Lerp(LaserRotYSpd,0,0.2f);
		LaserRotXSpd=Mathf.Lerp(LaserRotXSpd,0,0.2f);
		
		BurstTrans.Rotate(0, LaserRotXSpd*1, 0);   
		
		
		LaserFaceFac=Mathf.Lerp(LaserFaceFac,2,0.2f);

	  
		   if (IsRandom)
        {
          // The new y scale is three quarters of the old plus a quarter of (10 + r) / 10, with r
          // between -8 and 5 + 10 * RandomVec. At RandomVec 0.65 the target runs from 0.2 to 2.15.
          BurstTrans.localScale=new Vector3(BurstTrans.localScale.x,BurstTrans.localScale.y*(3.0f/4.0f)+(1.0f/4.0f)*((10.0f+Random.Range(0-8,5+10*RandomVec))/10.0f),BurstTrans.localScale.z);
         // Slerp with t = 1 returns the target, so the rotation snaps rather than eases.
         BurstTrans.rotation=Quaternion.Slerp( BurstTrans.rotation, 
								      Quaternion.Euler(0,-LaserRotXSpd*100.0f+Random.Range(-RandomVec,RandomVec),LaserRotYSpd*100.0f+Random.Range(-RandomVec,RandomVec)), 1f);
       }
       else
        {
          BurstTrans.localScale=new Vector3(BurstTrans.localScale.x,BurstTrans.localScale.y*(3.0f/4.0f)+(1.0f/4.0f)*((10.0f+Random.Range(0-8,5+10*RandomVec))/10.0f),BurstTrans.localScale.z);
        
		  BurstTrans.rotation=Quaternion.Slerp( BurstTrans.rotation, 
								      Quaternion.Euler(0,-LaserRotYSpd*100.0f,LaserRotXSpd*100.0f), 1f);
        }   
		  }
		
 	  IEnumerator CheckRot()
		{
		while(true)
		{
		yield return new WaitForSeconds(0.9f);
		LaserRotYSpd*=0.95f;
		LaserRotXSpd*=0.95f;
		yield return new WaitForSeconds(0.1f);
		}
		}
}
