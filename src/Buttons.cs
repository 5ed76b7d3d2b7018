/// <summary>
/// The HUD's virtual buttons, read through Scripting.Input.
/// </summary>
public enum Buttons { FIRE, NORMALFIRE, MENU, TANKBLACKHOLE, TANKSPEED }
