/// <summary>
/// Resets the touch UI when a stage starts, so no pad or fire is left held from before.
/// </summary>
public static class UIMaker {
	public static void UIReset() {
		LeftJoystickControl.JoyStickPressed = false;
		RightJoystickControl.JoyStickPressed = false;
		FireController.StartFire = false;
	}
}
