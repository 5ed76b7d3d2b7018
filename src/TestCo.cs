/*
 * Schedules a TPCode that logs and increments i. In its finally block it schedules a nested TPCode
 * that logs and decrements i, then cancels the outer one.
 */
using UnityEngine;


public class TestCo : MonoBehaviour {
	
	int i;
	void Start () {
		new TPCode(delegate(TPCode t){
			i = 0;
			
			try
			{
				Debug.Log("TEST_"+i);
				++i;
			}
			finally
			{
				new TPCode(delegate(TPCode t2){
					Debug.Log("NEST_TEST_"+i);					
					--i;
					
				},0,this);	
				// This is reached whether or not the try throws, so the outer TPCode is cancelled
				// after one run.
				t.Cancel();
			}
			
		},0,this);
		
		
	}
	
	void OnTriggerEnter(Collider col)
	{
	}
}
