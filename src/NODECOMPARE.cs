/// <summary>
/// Callback comparing two TPNode values and returning an integer result.
/// </summary>
public delegate int NODECOMPARE(TPNode a, TPNode b);
