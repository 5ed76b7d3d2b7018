/*
 * Carries empty Start and OnEnable handlers, so adding it changes nothing.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	
	void Start () {
	}
	
	void OnEnable () {
	}
}
