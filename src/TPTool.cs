using UnityEngine;

/// <summary>
/// Scratch values for placing things without making new objects.
/// </summary>
public static class TPTool
{
	public static TempTrans TempTransform = new TempTrans();
	public static TempVec TempVector3 = new TempVec();

	public class TempTrans
	{
		public Vector3 position;

		/// <summary>
		/// Takes my position, raised by addY.
		/// </summary>
		public TempTrans Copy2MyPos2AddPosY(Transform my, float addY)
		{
			position = my.position + new Vector3(0, addY, 0);
			return this;
		}
	}

	public class TempVec
	{
		public Vector3 Position;

		public TempVec Copy()
		{
			return new TempVec { Position = Position };
		}

		public TempVec AddPosZ(float z)
		{
			Position.z += z;
			return this;
		}
	}
}
