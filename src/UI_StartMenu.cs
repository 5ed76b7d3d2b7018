/*
 * Drives a start menu built from Unity GUITexture buttons, reading only the first touch. A press
 * swaps a button to its pressed texture. A release over the same button plays a click and runs its
 * action, which either switches between six panels or loads a game scene. Awake gathers the
 * inspector references into parallel arrays, so a button's position in MenuButtons is also its
 * texture index and its case in ButtonAction. The options panel's toggles and volume bars write
 * PlayerPrefs at once and push the values to GameControlCenter, and the score panel reads the
 * saved high scores for each mode.
 */
using UnityEngine;

public class UI_StartMenu : MonoBehaviour
{
    /// <summary>
    /// Index of the panel in Panels now shown (0 main to 5 credits, -1 none); Update checks for 3
    /// to send touches to OptionTouch as well.
    /// </summary>
    public static int SelectIndex = 0;
    private bool BackMain = false;
    private bool PlayMenu = false;
    private bool MainMenu = false;
    private bool ScoreMenu = false;
    private bool OptionMenu = false;
    private bool CreditMenu = false;
    private bool ModeToMain = false;
    private bool IsLink = false;
    public Transform Player;
    public GUITexture ModeMainMenuButton;
    public GUITexture EasyModeButton;
    public GUITexture HardModeButton;
    public GUITexture SuperHardModeButton;
    public GUITexture MainMenuButton;
    public GUITexture PlayButton;
    public Texture EasyUp;
    public Texture EasyDown;
    public Texture HardUp;
    public Texture HardDown;
    public Texture SuperHardUp;
    public Texture SuperHardDown;
    public Texture BackReturnUp;
    public Texture BackReturnDown;
    public GUITexture ButtonNewGame;
    public GUITexture ButtonContinue;
    public GUITexture ButtonBack;
    public GUITexture ButtonTutorial;
    public Texture mainMenu_back_up;
    public Texture mainMenu_back_down;
    public Texture mainMenu_continue_up;
    public Texture mainMenu_continue_down;
    public Texture mainMenu_newGame_up;
    public Texture mainMenu_newGame_down;
    public Texture mainMenu_tutorial_up;
    public Texture mainMenu_tutorial_down;
    public GUITexture MoreGames;

    public GUITexture LinkNo;
    public GUITexture LinkYes;
    public GUITexture LinkNotice;

    public Texture Credit_LinkYes_up;
    public Texture Credit_LinkYes_down;
    public Texture Credit_LinkNo_up;
    public Texture Credit_LinkNo_down;

    public SkinnedMeshRenderer CaptainRenderer;

    public GUITexture MainMenuTitle;
    public GUITexture ButtonPlay;
    public GUITexture ButtonOptions;
    public GUITexture ButtonCredits;
    public GUITexture ButtonScores;
    public GUITexture ButtonReturn;
    public GUITexture ButtonOpenfeint;
    public GUITexture TutorialNotice;
    public Texture mainMenu_play_up;
    public Texture mainMenu_play_down;
    public Texture mainMenu_openfeint_up;
    public Texture mainMenu_openfeint_down;
    public Texture mainMenu_option_up;
    public Texture mainMenu_option_down;
    public Texture mainMenu_score_up;
    public Texture mainMenu_score_down;
    public Texture mainMenu_home_up;
    public Texture mainMenu_home_down;
    public Texture mainMenu_credit_up;
    public Texture mainMenu_credit_down;
    public Texture mainMenu_number_0;
    public Texture mainMenu_number_1;
    public Texture mainMenu_number_2;
    public Texture mainMenu_number_3;
    public Texture mainMenu_number_4;
    public Texture mainMenu_number_5;
    public Texture mainMenu_number_6;
    public Texture mainMenu_number_7;
    public Texture mainMenu_number_8;
    public Texture mainMenu_number_9;
    public Texture mainMenu_volSound_down;
    public Texture mainMenu_volSound_up;
    public GUITexture Option_SoundNumber;
    public GUITexture Option_NumberBG;
    public Transform SoundNumber;
    public Transform NumberBG;

    public GUITexture[] ButtonScoreMode = new GUITexture[]{};
    public Transform[] ScoreModeTransform = new Transform[]{};
    public GUITexture ButtonScoreModeB;
    public GUITexture ButtonScoreModeH;
    public GUITexture ButtonScoreModeS;
    private GUITexture TempGUITexture;
    private Transform TempTransform;
    private float TempTouchY1;
    private float TempTouchY2;
    /// <summary>
    /// The button held down by the current touch, or null; Update acts on a release only while this
    /// is set, and clears it so one press fires one action.
    /// </summary>
    private GUITexture CurrentGUITexture;
    private bool ScoreSwitch;
    public Texture mainMenu_score_Btn_B_Up;
    public Texture mainMenu_score_Btn_B_Down;
    public Texture mainMenu_score_Btn_H_Up;
    public Texture mainMenu_score_Btn_H_Down;
    public Texture mainMenu_score_Btn_S_Up;
    public Texture mainMenu_score_Btn_S_Down;
    public GUITexture MyCredit;

    private float Button1PlayX;
    private float Button2PlayX;
    private float ButtonYUp;
    private float ButtonYDown;
    private int Button1Count;
    private int Button2Count;
    private float movsec;
    private bool FingerTouch;
    public Transform MainCamera;
    private int tcount;
    private Touch touch;
    private bool BarTouch;
    /// <summary>
    /// Which bar the options digit shows: true for music, false for sound. Set by the last bar
    /// touched, and set back to true by Reset.
    /// </summary>
    private bool MBarTouch;
    private int YourScoreIndex;
    public GUITexture ScoreTitle;
    public GUITexture ScorePanel1;
    public GUITexture ScorePanel2;
    public GUITexture ScorePanel3;
    public GUITexture ScorePanel4;
    public GUITexture ScorePanel5;
    public GUITexture ScorePanel6;
    public GUITexture ScorePanel7;
    public GUITexture ScorePanel8;
    public GUITexture ScorePanel9;
    public GUIText Score1;
    public GUIText Score2;
    public GUIText Score3;
    public GUIText Score4;
    public GUIText Score5;
    public GUIText Score6;
    public GUIText Score7;
    public GUIText Score8;
    public GUIText Score9;
    private int time0;
    private int time1;
    private int time2;
    private int time3;
    private int time4;
    private int time5;
    private int time6;
    private int time7;
    private int time8;
    private int time9;
    private int time10;
    private int time11;
    private int time12;
    private int time13;
    private float ScoreMoveDis1;
    private float ScoreMoveDis2;
    public float Option_UIMoveInterval;
    public int Option_UIMoveDistance;
    public GUITexture Option_FlipScreenL;
    public GUITexture Option_FlipScreenR;
    public GUITexture Option_HidePad;
    public GUITexture Option_ItemRadarOff;
    public GUITexture Option_ItemRadarOn;
    public GUITexture Option_Home;
    public GUITexture Option_MonRadarOff;
    public GUITexture Option_MonRadarOn;
    public GUITexture Option_ExpertUIOff;
    public GUITexture Option_ExpertUIOn;
    public GUITexture Option_Panel;
    public GUITexture Option_ShowPad;
    public GUITexture Option_MusicBar;
    public GUITexture Option_SoundBar;
    public GUITexture Option_VolumnBar;
    public GUITexture Option_VolumnSwitch;

    public GUITexture LeftPad;
    public GUITexture LeftPadCircle;
    public GUITexture RightPad;
    public GUITexture RightPadCircle;

    public GUITexture MonsterRadar;
    public GUITexture LightnCarrierRadar;

    private int RadarMoveTime;
    private int RadarMoveDis;
    public AudioSource MyAudioSource;
    public AudioClip MyAudioClip;
    public Captain_StartMenu CaptainMoveScript;
    public static int CaptainIndex;
    public static int CameraIndex;
    public Camera_StartMenu CameraMoveScript;
    private bool MainMenuTouchBool;
    private bool OptionTouchBool;
    /// <summary>
    /// Index in MenuButtons of the button under the last press; on release it picks both the
    /// texture to restore and the action to run.
    /// </summary>
    private int TouchEnterIndex;
    private int TouchExitIndex;

    /// <summary>
    /// Volumes as steps 0 to 9; played volumes divide them by 9, so 9 is full and 0 is silent.
    /// </summary>
    public static int MusicVolumnIndex;
    public static int SoundVolumnIndex;

    /// <summary>
    /// Option flags as 0 or 1, stored under the Option_ keys; OptionTouch flips each one with 1 -
    /// value.
    /// </summary>
    private int Saved_MyFlip;
    private int Saved_MyPadShow;
    private int Saved_MyMonRadarShow;
    private int Saved_MyItemRadarShow;
    private int Saved_MyExpertMode;

    /// <summary>
    /// Set to 1 when Continue starts the game scene and to 0 when a mode button starts a new game.
    /// </summary>
    public static int IsContinued;

    public AudioClip StartMenuClip;
    public AudioClip ClickClip;

    public GUIText ED;
    public AudioClip SSwitchClip;

    /// <summary>
    /// One array of elements per panel, indexed as in ButtonAction's summary; MainMenuTitle sits in
    /// the first three, so it stays on as those panels change.
    /// </summary>
    private GUITexture[][] Panels;
    /// <summary>
    /// MenuButtons, MenuButtonsUp and MenuButtonsDown must keep the same length and order, since
    /// entry i of each belongs to the same button. ButtonReturn and Option_Home both use the home
    /// textures.
    /// </summary>
    private GUITexture[] MenuButtons;
    private Texture[] MenuButtonsUp;
    private Texture[] MenuButtonsDown;
    /// <summary>
    /// Digit textures 0 to 9, indexed directly by a volume step.
    /// </summary>
    private Texture[] Numbers;
    private GUIText[] Scores;

    /// <summary>
    /// The volumes start as saved, so the game's music and effects have them even when this menu
    /// was not shown first.
    /// </summary>
    static UI_StartMenu()
    {
        MusicVolumnIndex = PlayerPrefs.GetInt("Option_Music", 9);
        SoundVolumnIndex = PlayerPrefs.GetInt("Option_Sound", 9);
    }
 
    private void OnEnable()
    {
    }

    /// <summary>
    /// Writes the seven option keys and flushes them with PlayerPrefs.Save, so the choices persist
    /// without waiting for a normal quit.
    /// </summary>
    private void SaveSetting()
    {
        PlayerPrefs.SetInt("Option_Flip", Saved_MyFlip);
        PlayerPrefs.SetInt("Option_ShowPad", Saved_MyPadShow);
        PlayerPrefs.SetInt("Option_MonRadar", Saved_MyMonRadarShow);
        PlayerPrefs.SetInt("Option_ItemRadar", Saved_MyItemRadarShow);
        PlayerPrefs.SetInt("Option_ExpertUI", Saved_MyExpertMode);
        PlayerPrefs.SetInt("Option_Music", MusicVolumnIndex);
        PlayerPrefs.SetInt("Option_Sound", SoundVolumnIndex);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Reads the saved options and hands them to the game: the GameControlCenter flags, the volumes
    /// and the menu's own music.
    /// </summary>
    private void LoadSetting()
    {   
        // The defaults apply when a key was never saved: screen not flipped, pad and both radars
        // shown, expert UI off, both volumes full.
        Saved_MyFlip = PlayerPrefs.GetInt("Option_Flip", 0);
        Saved_MyPadShow = PlayerPrefs.GetInt("Option_ShowPad", 1);
        Saved_MyMonRadarShow = PlayerPrefs.GetInt("Option_MonRadar", 1);
        Saved_MyItemRadarShow = PlayerPrefs.GetInt("Option_ItemRadar", 1);
        Saved_MyExpertMode = PlayerPrefs.GetInt("Option_ExpertUI", 0);
        MusicVolumnIndex = PlayerPrefs.GetInt("Option_Music", 9);
        SoundVolumnIndex = PlayerPrefs.GetInt("Option_Sound", 9);
        // The same 0/1 values go to GameControlCenter unchanged, so the game gets whatever the
        // options panel last saved.
        GameControlCenter.ShowPad = Saved_MyPadShow;
        GameControlCenter.RadarOff = Saved_MyMonRadarShow;
        GameControlCenter.ItemRadarOff = Saved_MyItemRadarShow;
        GameControlCenter.ExpertInGameUI = Saved_MyExpertMode;
        // Only the music source's volume is set here; sound effects pass SoundVolumnIndex / 9 with
        // each PlayOneShot instead.
        MyAudioSource.volume = MusicVolumnIndex / 9f;
    }

    private void Awake()
    {
        // The arrays are built in Awake, before Start and any Update, because every later method
        // indexes them.
        Panels = new GUITexture[][] {
            new GUITexture[] { MainMenuTitle, ButtonPlay, ButtonOptions, ButtonScores, ButtonCredits },
            new GUITexture[] { MainMenuTitle, ButtonNewGame, ButtonContinue, ButtonTutorial, ButtonBack },
            new GUITexture[] { MainMenuTitle, EasyModeButton, HardModeButton, SuperHardModeButton, ModeMainMenuButton },
            new GUITexture[] { Option_Panel, Option_Home, Option_FlipScreenL, Option_FlipScreenR, Option_HidePad, Option_ShowPad,
                Option_MonRadarOff, Option_MonRadarOn, Option_ItemRadarOff, Option_ItemRadarOn, Option_ExpertUIOff, Option_ExpertUIOn,
                Option_MusicBar, Option_SoundBar, Option_NumberBG, Option_SoundNumber,
                LeftPad, LeftPadCircle, RightPad, RightPadCircle, MonsterRadar, LightnCarrierRadar },
            new GUITexture[] { ScoreTitle, ScorePanel1, ScorePanel2, ScorePanel3, ScorePanel4, ScorePanel5, ScorePanel6, ScorePanel7,
                ScorePanel8, ScorePanel9, ButtonScoreModeB, ButtonScoreModeH, ButtonScoreModeS, ButtonReturn },
            new GUITexture[] { MyCredit, LinkNotice, LinkYes, LinkNo }
        };
        MenuButtons = new GUITexture[] { ButtonPlay, ButtonOptions, ButtonScores, ButtonCredits,
            ButtonNewGame, ButtonContinue, ButtonTutorial, ButtonBack,
            EasyModeButton, HardModeButton, SuperHardModeButton, ModeMainMenuButton,
            ButtonReturn, Option_Home, ButtonScoreModeB, ButtonScoreModeH, ButtonScoreModeS, LinkYes, LinkNo };
        MenuButtonsUp = new Texture[] { mainMenu_play_up, mainMenu_option_up, mainMenu_score_up, mainMenu_credit_up,
            mainMenu_newGame_up, mainMenu_continue_up, mainMenu_tutorial_up, mainMenu_back_up,
            EasyUp, HardUp, SuperHardUp, BackReturnUp,
            mainMenu_home_up, mainMenu_home_up, mainMenu_score_Btn_B_Up, mainMenu_score_Btn_H_Up, mainMenu_score_Btn_S_Up, Credit_LinkYes_up, Credit_LinkNo_up };
        MenuButtonsDown = new Texture[] { mainMenu_play_down, mainMenu_option_down, mainMenu_score_down, mainMenu_credit_down,
            mainMenu_newGame_down, mainMenu_continue_down, mainMenu_tutorial_down, mainMenu_back_down,
            EasyDown, HardDown, SuperHardDown, BackReturnDown,
            mainMenu_home_down, mainMenu_home_down, mainMenu_score_Btn_B_Down, mainMenu_score_Btn_H_Down, mainMenu_score_Btn_S_Down, Credit_LinkYes_down, Credit_LinkNo_down };
        Numbers = new Texture[] { mainMenu_number_0, mainMenu_number_1, mainMenu_number_2, mainMenu_number_3, mainMenu_number_4,
            mainMenu_number_5, mainMenu_number_6, mainMenu_number_7, mainMenu_number_8, mainMenu_number_9 };
        Scores = new GUIText[] { Score1, Score2, Score3, Score4, Score5, Score6, Score7, Score8, Score9 };
        // Every button starts with its released texture.
        for (int i = 0; i < MenuButtons.Length; i++) MenuButtons[i].texture = MenuButtonsUp[i];
        // These elements belong to no panel, so ResetUI never turns them on; they are hidden once
        // here.
        MainMenuButton.enabled = PlayButton.enabled = MoreGames.enabled = ButtonOpenfeint.enabled = TutorialNotice.enabled = false;
        Option_VolumnBar.enabled = Option_VolumnSwitch.enabled = ED.enabled = false;
        // -1 matches no panel, so everything stays hidden until Start opens the main menu;
        // LoadSetting then fills the option fields before any touch can reach OptionTouch.
        ResetUI(-1);
        LoadSetting();
    }

    /// <summary>
    /// Runs when the fade-in hands over: the menu music, then the main menu.
    /// </summary>
    private void Start()
    {
        // Reset runs first so the indices and MBarTouch hold their defaults before the main menu
        // is shown.
        Reset();
        MyAudioSource.clip = StartMenuClip;
        MyAudioSource.loop = true;
        MyAudioSource.Play();
        ResetUI(0);
    }

    /// <summary>
    /// Reset is a Unity message that the editor calls when the component is added or reset; it does
    /// not run during play by itself, so Start calls it to put the menu back to its first state.
    /// </summary>
    private void Reset()
    {
        SelectIndex = CaptainIndex = CameraIndex = 0;
        CurrentGUITexture = null;
        MBarTouch = true;
    }

    private void ResetUI(int index)
    {
        // The captain and camera indices are set to the same value as the panel index on every
        // switch.
        SelectIndex = CaptainIndex = CameraIndex = index;
        // All panels are hidden before the chosen one is shown, because MainMenuTitle belongs to
        // several panels and hiding afterwards could turn it off again.
        foreach (GUITexture[] panel in Panels)
            foreach (GUITexture g in panel) g.enabled = false;
        if (index >= 0)
            foreach (GUITexture g in Panels[index]) g.enabled = true;
        // The score texts are not part of Panels, so they are shown or hidden separately.
        foreach (GUIText s in Scores) s.enabled = index == 4;
        // Panel 3 has just enabled both images of every toggle pair, so ShowOptions must run after
        // that to hide the image that does not match.
        if (index == 3) ShowOptions();
        // The score panel always opens on the easy board.
        if (index == 4) LoadScoreB();
    }

    /// <summary>
    /// Panels: 0 main, 1 play, 2 mode, 3 options, 4 scores, 5 credits. Index is the button's place in
    /// MenuButtons.
    /// </summary>
    private void ButtonAction(int index)
    {
        // For example, Play (0) opens the play panel, New Game (4) opens the mode panel, and Hard
        // (9) sets CurrentGameMode to 1 and loads gamemain.
        switch (index)
        {
            case 0: ResetUI(1); break;
            case 1: ResetUI(3); break;
            case 2: ResetUI(4); break;
            case 3: ResetUI(5); break;
            case 4: ResetUI(2); break;
            case 5:
                IsContinued = 1;
                Application.LoadLevel("gamemain");
                break;
            case 6:
                GlobalValue.SetGameMode(2);
                Application.LoadLevel("tutorial");
                break;
            // The three mode buttons sit next to each other, so index - 8 gives 0 for easy, 1 for
            // hard and 2 for super hard.
            case 8: case 9: case 10:
                IsContinued = 0;
                GameControl.CurrentGameMode = index - 8;
                Application.LoadLevel("gamemain");
                break;
            case 11: ResetUI(1); break;
            // The score mode buttons reload the board without leaving the score panel.
            case 14: LoadScoreB(); break;
            case 15: LoadScoreH(); break;
            case 16: LoadScoreS(); break;
            // Back (7), both home buttons (12, 13) and the two link buttons (17, 18) land here and
            // return to the main menu.
            default: ResetUI(0); break;
        }
    }

    /// <summary>
    /// The options change as soon as they are touched, and are saved and handed to the game at once.
    /// </summary>
    private void OptionTouch(Vector2 p)
    {
        // Each pair counts as one toggle whichever of its two images is hit, and only the first
        // matching branch runs for a touch.
        if (Option_FlipScreenL.HitTest(p) || Option_FlipScreenR.HitTest(p)) Saved_MyFlip = 1 - Saved_MyFlip;
        else if (Option_HidePad.HitTest(p) || Option_ShowPad.HitTest(p)) Saved_MyPadShow = 1 - Saved_MyPadShow;
        else if (Option_MonRadarOff.HitTest(p) || Option_MonRadarOn.HitTest(p)) Saved_MyMonRadarShow = 1 - Saved_MyMonRadarShow;
        else if (Option_ItemRadarOff.HitTest(p) || Option_ItemRadarOn.HitTest(p)) Saved_MyItemRadarShow = 1 - Saved_MyItemRadarShow;
        else if (Option_ExpertUIOff.HitTest(p) || Option_ExpertUIOn.HitTest(p)) Saved_MyExpertMode = 1 - Saved_MyExpertMode;
        else if (Option_MusicBar.HitTest(p))
        {
            // Records which bar was touched so that ShowOptions displays its value.
            MBarTouch = true;
            MusicVolumnIndex = BarIndex(Option_MusicBar, p);
        }
        else if (Option_SoundBar.HitTest(p))
        {
            MBarTouch = false;
            SoundVolumnIndex = BarIndex(Option_SoundBar, p);
        }
        else return;
        // Touches outside every control have already returned, so nothing is played or saved for
        // them. Saving and then loading pushes the new values to GameControlCenter and to the
        // music volume in one path.
        MyAudioSource.PlayOneShot(SSwitchClip, SoundVolumnIndex / 9f);
        SaveSetting();
        LoadSetting();
        ShowOptions();
    }

    /// <summary>
    /// The volume, 0 to 9, at the finger's place along the bar from its left end.
    /// </summary>
    public static int BarIndex(GUITexture bar, Vector2 p)
    {
        // The bar's left edge in pixels: transform x is a 0 to 1 screen fraction, scaled by the
        // screen width, plus the inset's x offset. Example: a width of 480, x of 0.5 and an inset
        // x of -100 give 140.
        float left = bar.transform.position.x * Screen.width + bar.pixelInset.x;
        // The bar is split into ten equal steps, and the result is truncated and clamped. With a
        // bar width of 200 and the finger at 240, (240 - 140) * 10 / 200 = 5. At the right end, 10
        // becomes 9, and a finger left of the bar gives 0.
        return (int)Mathf.Clamp((p.x - left) * 10 / bar.pixelInset.width, 0, 9);
    }

    /// <summary>
    /// Each toggle shows the one of its pair that matches the option, the pads and radars are
    /// previewed, and the digit shows the volume last touched (music first).
    /// </summary>
    private void ShowOptions()
    {
        Option_FlipScreenL.enabled = Saved_MyFlip == 0;
        Option_FlipScreenR.enabled = Saved_MyFlip == 1;
        Option_HidePad.enabled = Saved_MyPadShow == 0;
        // The pad previews follow the same flag as the Show Pad image.
        Option_ShowPad.enabled = LeftPad.enabled = LeftPadCircle.enabled = RightPad.enabled = RightPadCircle.enabled = Saved_MyPadShow == 1;
        Option_MonRadarOff.enabled = Saved_MyMonRadarShow == 0;
        Option_MonRadarOn.enabled = MonsterRadar.enabled = Saved_MyMonRadarShow == 1;
        Option_ItemRadarOff.enabled = Saved_MyItemRadarShow == 0;
        Option_ItemRadarOn.enabled = LightnCarrierRadar.enabled = Saved_MyItemRadarShow == 1;
        Option_ExpertUIOff.enabled = Saved_MyExpertMode == 0;
        Option_ExpertUIOn.enabled = Saved_MyExpertMode == 1;
        Option_SoundNumber.texture = Numbers[MBarTouch ? MusicVolumnIndex : SoundVolumnIndex];
    }

    private void Update()
    {
        // Only the first touch is read; with no touch, nothing runs.
        tcount = Input.touchCount;
        if (tcount == 0) return;
        touch = Input.GetTouch(0);
        if (touch.phase == TouchPhase.Began)
        {
            // The loop does not stop at a hit, so if buttons overlap, the last one in MenuButtons
            // wins.
            for (int i = 0; i < MenuButtons.Length; i++)
            {
                if (!MenuButtons[i].HitTest(touch.position)) continue;
                TouchEnterIndex = i;
                CurrentGUITexture = MenuButtons[i];
                CurrentGUITexture.texture = MenuButtonsDown[i];
            }
            // On the options panel a press also goes to OptionTouch, so the toggles react on touch
            // down while the buttons wait for release.
            if (SelectIndex == 3) OptionTouch(touch.position);
        }
        else if (touch.phase == TouchPhase.Ended && CurrentGUITexture)
        {
            // The released texture goes back before ButtonAction runs, so a score button that
            // ShowScoreBoard then marks as pressed keeps its pressed texture.
            CurrentGUITexture.texture = MenuButtonsUp[TouchEnterIndex];
            CurrentGUITexture = null;
            // Lifting the finger away from the button cancels it: the texture resets but no action
            // runs.
            if (MenuButtons[TouchEnterIndex].HitTest(touch.position))
            {
                MyAudioSource.PlayOneShot(ClickClip, SoundVolumnIndex / 9f);
                ButtonAction(TouchEnterIndex);
            }
        }
    }

    private void LoadScoreH()
    {
        ShowScoreBoard(1);
    }

    private void LoadScoreB()
    {
        ShowScoreBoard(0);
    }

    private void LoadScoreS()
    {
        ShowScoreBoard(2);
    }

    /// <summary>
    /// Shows the first nine of the ten scores that InGame_ShowAndUpdateScore saved for a mode (B
    /// easy, H hard, S super hard), best first, and marks that board's button.
    /// </summary>
    private void ShowScoreBoard(int mode)
    {
        // The keys are ScoreKey(mode) followed by 0 to 8, and a key never saved shows 0.
        for (int i = 0; i < Scores.Length; i++)
            Scores[i].text = "" + PlayerPrefs.GetInt(InGame_ShowAndUpdateScore.ScoreKey(mode) + i, 0);
        // The chosen board's button shows its pressed texture, and the other two show their
        // released ones.
        ButtonScoreModeB.texture = mode == 0 ? mainMenu_score_Btn_B_Down : mainMenu_score_Btn_B_Up;
        ButtonScoreModeH.texture = mode == 1 ? mainMenu_score_Btn_H_Down : mainMenu_score_Btn_H_Up;
        ButtonScoreModeS.texture = mode == 2 ? mainMenu_score_Btn_S_Down : mainMenu_score_Btn_S_Up;
    }

    private void OnApplicationQuit()
    {
        // Writes the current option values and volumes once more as the application quits.
        SaveSetting();
    }
}
