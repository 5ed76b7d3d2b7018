/// <summary>
/// The tutorial's four missions, in play order.
/// </summary>
public enum GameStage { Mission1, Mission2, Mission3, Mission4 }
