/// <summary>
/// Callback receiving the calling TPLinkList and a TPNode from it.
/// </summary>
public delegate void NODEREMOVE(TPLinkList Caller, TPNode rNode);
