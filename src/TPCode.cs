/*
 * Gives script code a handle to move, turn, scale and tint the game object of a TPObjectSuper, and
 * to register itself with a TPObjectAccessory. Timing fields are read from that accessory's
 * FPSTime. Other constructors run a callback after a number of frames on an owner's coroutines. As
 * a scene component, Awake allocates 100 by 13 request grids, and Update turns flagged column 12
 * slots into land bomb launches through BulletManager.
 */
using UnityEngine;
using System.Collections;


public class TPCode : MonoBehaviour
{
    public delegate bool CollideCallback( TPCode t , ref TPObjectCell2 cell2 );///<碰撞回掉 - 回掉定义

    static float fTickTime;///前次刷新的频率时间
    static int iFrameCount;///当前每秒mCode更新的次数流水号

    public object DataObject;///用于记录代码可能需要的变量
    /// <summary>
    /// Object whose game object every transform, color and camera helper acts on; the
    /// accessory-only constructor leaves it null, so those helpers need it set first.
    /// </summary>
    TPObjectSuper monoObj;
    /// <summary>
    /// Supplies FPSTime for the timing fields and holds the code list that bExecute adds to and
    /// removes from.
    /// </summary>
    TPObjectAccessory Accessor;

    float fCodeTime;///从开始到计算到fCodeTime时间的总计时长
    float fTime;///<TPCode下次被IEnumerator回调的总的时间

    bool bTimeRemain = false;
    bool _bExec;

    /// <summary>
    /// Component whose coroutine runs a delayed callback; routine stays null when the callback ran
    /// inside the constructor.
    /// </summary>
    MonoBehaviour owner;
    Coroutine routine;

    /// <summary>
    /// The scene's pool of requests, column by column (0: a land bomb that went off, 12: a land
    /// bomb to spawn at its slot transform); a slot is taken while its product flag is set.
    /// </summary>
    public bool[,] ExponentialProducts;
    /// <summary>
    /// Marks a slot to be freed once Update has served it.
    /// </summary>
    public bool[,] ExponentialKillMe;
    /// <summary>
    /// Awake creates transforms only for column 12; other columns start null.
    /// </summary>
    public Transform[,] ExponentialTrans;

    public TPCode()
    {
    }

    /// <summary>
    /// Runs f once on the owner's coroutines after that many frames (at least one).
    /// </summary>
    public TPCode(System.Action<TPCode> f, int frames, MonoBehaviour owner) : this(f, frames, owner, false)
    {
    }

    /// <summary>
    /// With now set and no frames to wait, f runs at once, before the constructor returns.
    /// </summary>
    public TPCode(System.Action<TPCode> f, int frames, MonoBehaviour owner, bool now)
    {
        this.owner = owner;
        // Without now, a frames value of 0 still waits one frame, because RunAfter yields before
        // it tests the count.
        if (now && frames == 0) f(this);
        else routine = owner.StartCoroutine(RunAfter(f, frames));
    }

    IEnumerator RunAfter(System.Action<TPCode> f, int frames)
    {
        // Yields once before checking, so frames 0 and 1 both wait one frame, while 3 waits three
        // as the count goes 3, 2, 1, 0.
        do yield return null; while (--frames > 0);
        f(this);
    }

    /// <summary>
    /// Stops a run that is still pending.
    /// </summary>
    public void Cancel()
    {
        // Nothing is stopped when the callback already ran at construction, since routine was
        // never set.
        if (routine != null) owner.StopCoroutine(routine);
    }

    public static float WhatTimeIsNow()
    {
        // Seconds since the game started, by Unity's scaled clock.
        return Time.time;
    }

    void Awake()
    {
        ExponentialProducts = new bool[100, 13];
        ExponentialKillMe = new bool[100, 13];
        ExponentialTrans = new Transform[100, 13];
        for (int i = 0; i < 100; i++)
        {
            // Each row owns a child holder for column 12, so a requester sets its position and
            // scale before raising the product flag.
            ExponentialTrans[i, 12] = new GameObject("LandBombSlot").transform;
            ExponentialTrans[i, 12].parent = transform;
        }
    }

    /// <summary>
    /// Serves the requests taken since the last frame: a column 12 slot spawns a land bomb where
    /// and as large as its transform was set; a slot marked KillMe is then freed.
    /// </summary>
    void Update()
    {
        // Scans all 1300 cells every frame.
        for (int i = 0; i < 100; i++)
            for (int j = 0; j < 13; j++)
            {
                if (!ExponentialProducts[i, j]) continue;
                if (j == 12)
                {
                    // The bomb at BulletManager.LandBombIndex takes the slot's scale before
                    // FireLandBomb is called with the slot's position.
                    BulletManager.LandBombTrans[BulletManager.LandBombIndex].localScale = ExponentialTrans[i, j].localScale;
                    BulletManager.FireLandBomb(ExponentialTrans[i, j].position);
                }
                // Both flags clear together only for slots marked KillMe; an unmarked slot keeps
                // its flag and fires again next frame.
                if (ExponentialKillMe[i, j]) ExponentialProducts[i, j] = ExponentialKillMe[i, j] = false;
            }
    }

    /// <summary>
    /// Timing starts at zero, then RefreshTimeTick may move fCodeTime to the accessory's FPSTime,
    /// so oa must not be null.
    /// </summary>
    public TPCode(TPObjectSuper o, TPObjectAccessory oa)
    {
        monoObj = o;
        Accessor = oa;
        fCodeTime = 0;
        fTime = 0;///TPCode下次被IEnumerator回调的总的时间
        RefreshTimeTick();
        bTimeRemain = false;
    }

    public TPCode(TPObjectAccessory oa)
    {
        Accessor = oa;
        fCodeTime = 0;
        fTime = 0;
        RefreshTimeTick();
        bTimeRemain = false;
    }

    /// <summary>
    /// Copies the object and accessory of another code, but not its timing, DataObject or execute
    /// flag.
    /// </summary>
    public TPCode(TPCode code)
    {
        monoObj = code.monoObj;
        Accessor = code.Accessor;
        fCodeTime = 0;
        fTime = 0;
        RefreshTimeTick();
        bTimeRemain = false;
    }

    /// <summary>
    /// Write-only: true registers this code with Accessor through AddCode, false removes it through
    /// RemoveCode; with no accessor only the flag changes.
    /// </summary>
    public bool bExecute
    {
        set
        {
            _bExec = value;
            if (_bExec == true)
            {
                if (Accessor != null)
                {
                    Accessor.AddCode(this);
                }
            }
            else
            {
                if (Accessor != null)
                {
                    Accessor.RemoveCode(this);
                }
            }
        }
    }
    /// <summary>
    /// Sets fCodeTime to the accessory's FPSTime whenever that differs from the shared static
    /// fTickTime.
    /// </summary>
    void RefreshTimeTick()
    {
        if (fTickTime != Accessor.FPSTime)
        {

            this.fCodeTime = Accessor.FPSTime;
        }
    }



    /// <summary>
    /// Schedules the next callback, e.g. FPSTime 10 and interval 0.5 set fTime to 10.5, while
    /// fCodeTime marks the current time.
    /// </summary>
    void _UpdateTime(float newInterval)
    {
        fTime = Accessor.FPSTime + newInterval;
        fCodeTime = Accessor.FPSTime;
        bTimeRemain = false;
    }
    /// <summary>
    /// Zeroes both times like ResetTime and also unregisters from the accessory.
    /// </summary>
    public void ResetIsolate()
    {
        this.fTime = this.fCodeTime = 0;
        Accessor.RemoveCode(this);
    }
    public void ResetTime()
    {
        this.fTime = this.fCodeTime = 0;
    }
    /// <summary>
    /// 利用事象
    /// </summary>
    /// <param name="b"></param>
    public virtual void FaceToDir(bool b)
    {
    }
    public void DieOutCamera( bool b )
    {
        monoObj.gameObject.DieOutCamera( b );
    }
    public void RecycleOutCamera(bool b)
    {
        monoObj.gameObject.RecycleOutCamera(b);
    }

    /// <summary>
    /// 移动到某位置
    /// </summary>
    /// <param name="pos"></param>
    public void MoveTo(Vector3 pos)
    {
        monoObj.gameObject.transform.position = pos;
    }


    /// <summary>
    /// 在当前基础上移动一定量
    /// </summary>
    /// <param name="vec"></param>
    public void Move(Vector3 vec)
    {
        monoObj.gameObject.transform.position = monoObj.gameObject.transform.position+vec;
    }


    /// <summary>
    /// 对GameObject进行拉伸
    /// </summary>
    /// <param name="scale"></param>
    public void Scale(Vector3 scale)
    {
        // The requested scale is multiplied by the initial scale, e.g. (2,1,1) with m_fInitScale
        // 0.5 gives localScale (1,0.5,0.5); monoObj.scale keeps the unmultiplied value.
        monoObj.gameObject.transform.localScale = new Vector3(scale.x * monoObj.m_fInitScale, scale.y * monoObj.m_fInitScale, scale.z * monoObj.m_fInitScale);
        monoObj.scale = scale;
    }

    /// <summary>
    /// 对GameObject进行拉伸
    /// </summary>
    /// <param name="scale"></param>
    public void Scale(float scale)
    {
        monoObj.gameObject.transform.localScale = new Vector3(scale * monoObj.m_fInitScale, scale * monoObj.m_fInitScale, scale * monoObj.m_fInitScale);
        monoObj.scale = new Vector3(scale, scale, scale);

    }

    /// <summary>
    /// Moves dist along the object's local x axis, so a negative dist moves backwards.
    /// </summary>
    public void Go(float dist)
    {
        monoObj.gameObject.transform.position = monoObj.gameObject.transform.position+monoObj.gameObject.transform.rotation*(Vector3.right*dist);
    }
    /// <summary>
    /// 对GameObject在本身坐标之内进行旋转 比如人物左右转头就旋转y轴
    /// </summary>
    /// <param name="axis"></param>
    /// <param name="angle"></param>
    public void Rotate(Vector3 axis, float angle)
    {
        monoObj.gameObject.transform.RotateAround(axis, angle);
    }
    public void Rotate(Quaternion q)
    {
        // Multiplying on the right applies q in the object's local space.
        monoObj.gameObject.transform.rotation = monoObj.gameObject.transform.rotation * q;
    }
    public void RotateTo(Vector3 axis, float toAngle)
    {
        monoObj.gameObject.transform.RotateAroundTo(axis, toAngle);
    }
    public void RotateTo(Quaternion toQuat)
    {
        monoObj.gameObject.transform.rotation = toQuat;
    }
    public void SprRotate(float angle)
    {
        monoObj.gameObject.transform.RotateAroundSpriteDeg(angle);
    }
    public void SprRotateTo(float toAngle)
    {
        monoObj.gameObject.transform.RotateAroundSpriteDegTo(toAngle);
    }
    public void DirRotate(Vector3 axis, float angle)
    {
        // Turns about axis taken in local space, with angle in degrees as Quaternion.AngleAxis
        // expects.
        monoObj.gameObject.transform.rotation = monoObj.gameObject.transform.rotation * Quaternion.AngleAxis(angle, axis);
    }
    public void Dir(Vector3 axis)
    {
        // Pre-multiplies the current rotation by the turn that carries world right onto axis
        // rotated into world space.
        monoObj.gameObject.transform.rotation =Quaternion.FromToRotation( Vector3.right, monoObj.gameObject.transform.rotation * axis) * monoObj.gameObject.transform.rotation;
    }
    public void DirRnd(Vector3 axis, float angleRange)
    {
        Dir(monoObj.GetRndFrontNormal( angleRange ));
    }
    public void DirRndRange(Vector3 axis, float angleMin, float angleMax)
    {
        Dir(monoObj.GetRndFrontNormal(angleMin, angleMax));
    }

    public void DirPos(Vector3 pos) 
    {
        // The direction toward pos comes from TP.GetNormalRad and goes through Dir, which reads it
        // in local space.
        Dir(TP.GetNormalRad(monoObj.gameObject.transform.position, pos));
    }

    /// <summary>
    /// Unlike the vector overload, this sets the rotation outright.
    /// </summary>
    public void Dir(Quaternion q)
    {
        monoObj.gameObject.transform.rotation = q;
    }

    public void SetAlpha(float a)
    {
        // Starts from the stored color_alpha so only the alpha channel changes.
        var alpha = monoObj.color_alpha;
        alpha.a = a;
        monoObj.gameObject.SetAlpha(alpha);
    }
    public void SetAlpha32(byte a)
    {
        var alpha = monoObj.color_alpha;
        // Maps the byte onto 0 to 1, e.g. 128 gives about 0.502.
        alpha.a = a/255.0f;
        monoObj.gameObject.SetAlpha( alpha);
    }
    public void SetColor(Color c)
    {
        monoObj.gameObject.SetColor(c);
    }

    public void SetColorNoAlpha(Color c)
    {
        monoObj.gameObject.SetColorNoAlpha(c);
    }
    public void SetRigidbody(Rigidbody body)
    {
        monoObj.SetRigidbody(body);
    }
    public void SyncAll()
    {
        monoObj.SyncAll();
    }

    protected void _inAimQuat(Vector3 Tgt, float AngleLimit, ref Quaternion quat)
    {
        TP.inAimQuat3DTo(monoObj.gameObject.transform.position, Tgt, AngleLimit, ref quat);
    }

    protected void _inYBaseAimQuat(Vector3 Tgt, float AngleLimit, ref Quaternion quat)
    {
        // Aims from the rigidbody's facing along local x toward Tgt, measured from the object's
        // position and limited by AngleLimit, with the result written into quat.
        TP.inAimQuat( monoObj.rigidbody.rotation * Vector3.right,  Tgt - monoObj.gameObject.transform.position,AngleLimit , ref quat  );
    }

    protected void _inYBaseAimQuat(Vector3 Tgt, float AngleLimit,float AngleDelta, ref Quaternion quat)
    {
        TP.inAimQuat( monoObj.rigidbody.rotation * Vector3.right,  Tgt - monoObj.gameObject.transform.position,AngleLimit ,AngleDelta , ref quat  );

    
    }
}
