/// <summary>
/// The captain's run, found by name on his rigidbody ("JoystickCode_Pal").
/// </summary>
public class JoystickCode_Pal : JoystickCode
{
}
