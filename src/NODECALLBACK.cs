/// <summary>
/// Callback taking a node and its master, both typed as object.
/// </summary>
public delegate void NODECALLBACK(object node, object nodeMaster);
