// The start menu: the fade-in, the menu's panels and buttons (UI_StartMenu), the captain running to
// his place and the swaying camera.
using UnityEngine;

public static partial class Scenes
{
	static partial void MenuScene()
	{
		Camera cam = MainCamera(0, 1, 1.7f);
		cam.transform.eulerAngles = new Vector3(0, 180, 0);
		Camera_StartMenu sway = Add<Camera_StartMenu>(cam.gameObject);
		sway.MyCamera = cam;
		sway.MyTransform = cam.transform;

		GameObject place = Obj("CaptainPlace", null, 0, 0, -3);
		GameObject cap = Obj("Captain", place.transform, 4, 0, 0);
		Captain_StartMenu run = Add<Captain_StartMenu>(cap);
		run.MyTransform = cap.transform;
		run.MyAnimation = Add<Animation>(cap);
		run.MyCamera = cam;

		GameObject menuObj = Obj("UI_StartMenu");
		UI_StartMenu menu = Add<UI_StartMenu>(menuObj);
		Transform ui = menuObj.transform;
		menu.MyAudioSource = Add<AudioSource>(menuObj);
		menu.CaptainMoveScript = run;
		menu.CameraMoveScript = sway;
		menu.Player = cap.transform;
		menu.MainCamera = cam.transform;
		// A field of the menu: a GUITexture at a pixel position, named after it.
		System.Func<string, float, float, float, float, GUITexture> at = (f, x, y, w, h) =>
		{
			GUITexture g = Px(f, x, y, w, h, ui);
			typeof(UI_StartMenu).GetField(f).SetValue(menu, g);
			return g;
		};
		at("MainMenuTitle", 512, 660, 512, 128);
		// Main, play and mode panels: four buttons in a column.
		string[] columns = { "ButtonPlay", "ButtonOptions", "ButtonScores", "ButtonCredits", "ButtonNewGame", "ButtonContinue", "ButtonTutorial",
			"ButtonBack", "EasyModeButton", "HardModeButton", "SuperHardModeButton", "ModeMainMenuButton" };
		for (int i = 0; i < columns.Length; i++) at(columns[i], 512, 460 - 90 * (i % 4), 256, 64);
		// Options: the toggle pairs in a row, the two volume bars, the digit, Home.
		string[] toggles = { "Option_FlipScreenL", "Option_FlipScreenR", "Option_HidePad", "Option_ShowPad", "Option_MonRadarOff", "Option_MonRadarOn",
			"Option_ItemRadarOff", "Option_ItemRadarOn", "Option_ExpertUIOff", "Option_ExpertUIOn" };
		for (int i = 0; i < toggles.Length; i++) at(toggles[i], 232 + 140 * (i / 2), 560, 96, 64);
		at("Option_MusicBar", 512, 380, 320, 64);
		at("Option_SoundBar", 512, 280, 320, 64);
		at("Option_NumberBG", 760, 330, 64, 64);
		at("Option_SoundNumber", 760, 330, 64, 64);
		at("Option_Home", 940, 80, 96, 64);
		// Scores: nine rows, the B, H and S boards and Return.
		for (int i = 1; i <= 9; i++)
		{
			at("ScorePanel" + i, 512, 700 - 60 * i, 256, 48);
			typeof(UI_StartMenu).GetField("Score" + i).SetValue(menu, Text("Score" + i, 0.5f, (700 - 60 * i) / 768f, "", ui));
		}
		at("ButtonScoreModeB", 300, 80, 96, 64);
		at("ButtonScoreModeH", 420, 80, 96, 64);
		at("ButtonScoreModeS", 540, 80, 96, 64);
		at("ButtonReturn", 940, 80, 96, 64);
		// Credits, with the link notice and its Yes and No.
		at("MyCredit", 512, 450, 512, 384);
		at("LinkYes", 412, 120, 128, 64);
		at("LinkNo", 612, 120, 128, 64);

		UI_StartMenuFadIn fade = Add<UI_StartMenuFadIn>(Obj("UI_StartMenuFadIn"));
		fade.MyScp = fade;
		fade.MainMenuScp = menu;
		fade.CameraScp = sway;
		fade.FadInBackGround = Gui("FadInBackGround", 0.5f, 0.5f, 1024, 768, fade.transform);
	}
}
