/*
 * Holds its own transform plus ZB1 and ZB2; empty OnEnable and Update leave them untouched.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
[Serializable()]
public class ZBullet : MonoBehaviour
{
	
	public Transform MyTransform;
	public Transform ZB1;
	public Transform ZB2;
	
	private void OnEnable()
	{
	}
	
	private void Update()
	{
	}

}
