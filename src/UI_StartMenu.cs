using UnityEngine;

/// <summary>
/// Unity serializes the public fields of this component by name, so renaming one drops its
/// Inspector assignment in the scene.
/// </summary>
public class UI_StartMenu : MonoBehaviour
{
    /// <summary>
    /// Static fields outlive this component and keep their values across scene loads for as long as
    /// the application runs.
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

    /// <summary>
    /// Starts as an empty array, so indexing it before the Inspector fills it throws
    /// IndexOutOfRangeException.
    /// </summary>
    public GUITexture[] ButtonScoreMode = new GUITexture[]{};
    /// <summary>
    /// Starts empty like ButtonScoreMode; keeping the two arrays the same length lets one index
    /// address a button and its transform together.
    /// </summary>
    public Transform[] ScoreModeTransform = new Transform[]{};
    public GUITexture ButtonScoreModeB;
    public GUITexture ButtonScoreModeH;
    public GUITexture ButtonScoreModeS;
    private GUITexture TempGUITexture;
    private Transform TempTransform;
    private float TempTouchY1;
    private float TempTouchY2;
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
    /// <summary>
    /// Static, so any script can read or change it without a reference to this component.
    /// </summary>
    public static int CaptainIndex;
    public static int CameraIndex;
    public Camera_StartMenu CameraMoveScript;
    private bool MainMenuTouchBool;
    private bool OptionTouchBool;
    private int TouchEnterIndex;
    private int TouchExitIndex;

    /// <summary>
    /// Static, so the volume index stays set when the scene changes.
    /// </summary>
    public static int MusicVolumnIndex;
    public static int SoundVolumnIndex;

    private int Saved_MyFlip;
    private int Saved_MyPadShow;
    private int Saved_MyMonRadarShow;
    private int Saved_MyItemRadarShow;
    private int Saved_MyExpertMode;

    /// <summary>
    /// Static, so the value is still there after this menu's scene is unloaded.
    /// </summary>
    public static int IsContinued;

    public AudioClip StartMenuClip;
    public AudioClip ClickClip;

    public GUIText ED;
    public AudioClip SSwitchClip;
 
    /// <summary>
    /// Unity calls Awake, then OnEnable, then Start (Start before the first Update), so code here
    /// can rely on Awake having run but not Start.
    /// </summary>
    private void OnEnable()
    {
    }

    private void SaveSetting()
    {
    }

    private void LoadSetting()
    {   
    }

    /// <summary>
    /// Runs once when the object loads, before any Start in the scene, so setup that other scripts'
    /// Start reads belongs here.
    /// </summary>
    private void Awake()
    {
    }

    private void Start()
    {
    }

    /// <summary>
    /// Reset is a Unity message that the editor calls when the component is added or reset; it does
    /// not run during play, so it cannot reset the menu at runtime.
    /// </summary>
    private void Reset()
    {
 
    }

    /// <summary>
    /// Not a Unity message, so it runs only when called from this class.
    /// </summary>
    private void ResetUI(int index)
    {
 
    }

    /// <summary>
    /// Unity calls Update every frame while the component is enabled, even when the body is empty.
    /// </summary>
    private void Update()
    {
 
    }

    private void LoadScoreH()
    {
 
    }

    private void LoadScoreB()
    {
 
    }

    private void LoadScoreS()
    {
    }

    /// <summary>
    /// Unity sends this on quit; on some mobile platforms the app can be killed without it, so
    /// saving only here may lose settings.
    /// </summary>
    private void OnApplicationQuit()
    {
    }
}
