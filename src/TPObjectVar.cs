/*
 * Value type whose Init, colour-copy and transform methods have empty bodies.
 */
using UnityEngine;
public struct TPObjectVar
{
	public void Init()
	{
	}
	
	public void CopyColorNoAlpha(Color newColor)
	{
	}
	
	public void SetTransform(Transform t)
	{
	}
}
