/*
 * Controls a car in a two-player race, combining touch pedals and tilt steering with a ready gate.
 * Until an object tagged "waiting" has a local z scale of exactly 2, Update only polls for it and
 * OnGUI draws only a waiting box. After that, touches call gaz and fren on the CarControl fetched
 * in Start, tilt feeds direksiyon, and a restart icon returns the car to the pose recorded in
 * Start. The finish, exit and pause flags then choose which overlay OnGUI draws, and overlay
 * buttons request an interstitial ad before they load the menu or exit.
 */
using System;
using UnityEngine;

[Serializable]
public class hareketmulti : MonoBehaviour
{
    public int varisyeri;
    private CarControl script;

    private int can = 3;

    private bool cikismi;
    private bool kazami;
    public GUISkin guiSkin;
    private int ilkz;
    /// <summary>
    /// Stays false until the waiting object signals, and it is never cleared; while it is false, no
    /// input is read and no steering is applied.
    /// </summary>
    private bool hazirmi;
    public TextMesh hizsayi;
    private bool oyunbittimi;
    private bool pausemi;

    public GameObject motorsesi;

    public Texture yildiz;
    public Camera ickamera;
    public Camera diskamera;
    public GameObject direksiyon;
    /// <summary>
    /// 1 while ickamera is on and 0 while diskamera is on; its initial value of 1 makes the first
    /// camera tap select diskamera.
    /// </summary>
    private int hangikamera = 1;
    public Texture kalpicon;
    public Texture timeicon;
    public Texture yolicon;
    public Texture pauseicon;
    public Texture cameraicon;

    public Texture yukariok;
    public Texture asagiok;
    /// <summary>
    /// Position and rotation saved in Start; the restart icon copies both back unchanged.
    /// </summary>
    private Vector3 arabailkyer;

    private Vector3 arabailkyon;

    private double sayi;
    /// <summary>
    /// The finger that last pressed gas or brake; only its sliding off the pedals releases them.
    /// </summary>
    private int pedalparmak;

    /// <summary>
    /// Latch that lets a held Escape key set cikismi only once until the key is released.
    /// </summary>
    private int bikere;
    private int reklamsayi;
    public Texture restarticon;

    public virtual void Start()
    {
        // The start pose is captured before any physics step moves the car, so restart returns it
        // to its spawn point.
        arabailkyon = transform.eulerAngles;
        arabailkyer = transform.position;
        // The time scale is global and persists across scene loads, so it is reset here in case a
        // previous scene left it changed.
        Time.timeScale = 1;
        script = (CarControl) GetComponent("CarControl");
        ilkz = (int) transform.position.z;
    }

    public virtual void LateUpdate()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void Update()
    {
        // No input or steering is processed until the ready gate opens.
        if (hazirmi)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                if (bikere == 0)
                {
                    cikismi = true;
                    bikere = 1;
                }
            }
            else
            {
                bikere = 0;
            }

            if (Input.touchCount != 0)
            {
                // All touches are processed each frame, so pedals and icons can be used together
                // with several fingers.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.touches[i];
                    //Touch Began
                    if (touch.phase == TouchPhase.Began)
                    {
                        // Gas box: at a height of 1080, h/60 is 18, so x runs from width−306 to
                        // width−36 and y from 36 to 306, measured from the bottom.
                        if ((touch.position.x > (Screen.width - (Screen.height/60)*17)) &&
                            (touch.position.x < (Screen.width - Screen.height/30)) &&
                            ((touch.position.y > (Screen.height/30)) &&
                             (touch.position.y < (Screen.height/60)*17)))
                        {
                            script.gaz(true);
                            pedalparmak = touch.fingerId;
                            sayi = 111;
                            motorsesi.audio.active = true;
                        }
                        else if ((touch.position.x > (Screen.width - (Screen.height/60)*34)) &&
                            (touch.position.x < (Screen.width - (Screen.height/60)*19)) &&
                            ((touch.position.y > (Screen.height/30)) &&
                             (touch.position.y < (Screen.height/60)*17)))
                        {
                            // Brake box, in the same band to the left: at a height of 1080, x runs
                            // from width−612 to width−342.
                            script.fren(true);
                            pedalparmak = touch.fingerId;
                            sayi = 222;
                        }
                        else if ((touch.position.x > (Screen.width - (Screen.height/120)*19)) &&
                            (touch.position.x < (Screen.width - Screen.height/30)) &&
                            ((touch.position.y > (Screen.height - (Screen.height/120)*19)) &&
                             (touch.position.y < (Screen.height - Screen.height/30))))
                        {
                            // Pause only raises the flag here; the time scale stays at 1, so the
                            // race keeps running behind the pause overlay.
                            pausemi = true;
                        }
                        else if ((touch.position.x > (Screen.width - (Screen.height/120)*57)) &&
                            (touch.position.x < (Screen.width - (Screen.height/120)*42)) &&
                            ((touch.position.y > (Screen.height - (Screen.height/120)*19)) &&
                             (touch.position.y < (Screen.height - Screen.height/30))))
                        {
                            // Restart icon, left of the camera icon: at a height of 1080, h/120 is
                            // 9, so x runs from width−513 to width−378. Both velocities are zeroed
                            // so the car does not keep the momentum it had before the teleport.
                            transform.position = arabailkyer;
                            transform.eulerAngles = arabailkyon;
                            rigidbody.velocity = Vector3.zero;
                            rigidbody.angularVelocity = Vector3.zero;
                        }
                        else if ((touch.position.x > (Screen.width - (Screen.height/120)*38)) &&
                            (touch.position.x < (Screen.width - (Screen.height/120)*23)) &&
                            ((touch.position.y > (Screen.height - (Screen.height/120)*19)) &&
                             (touch.position.y < (Screen.height - Screen.height/30))))
                        {
                            // Each tap flips between the two cameras and records the choice in
                            // hangikamera.
                            if (hangikamera == 0)
                            {
                                diskamera.active = false;
                                ickamera.active = true;
                                hangikamera = 1;
                            }
                            else
                            {
                                diskamera.active = true;
                                ickamera.active = false;
                                hangikamera = 0;
                            }
                        }
                    }

                    //Touch Moved
                    if (touch.phase == TouchPhase.Moved)
                    {
                        // Sliding onto a pedal presses it and releases the other one, so one
                        // finger can switch between gas and brake without lifting.
                        if ((touch.position.x > (Screen.width - (Screen.height/60)*17)) &&
                            (touch.position.x < (Screen.width - Screen.height/30)) &&
                            ((touch.position.y > (Screen.height/30)) &&
                             (touch.position.y < (Screen.height/60)*17)))
                        {
                            script.gaz(true);
                            sayi = 111;
                            pedalparmak = touch.fingerId;
                            script.fren(false);
                            motorsesi.audio.active = true;
                        }
                        else if ((touch.position.x > (Screen.width - (Screen.height/60)*34)) &&
                            (touch.position.x < (Screen.width - (Screen.height/60)*19)) &&
                            ((touch.position.y > (Screen.height/30)) &&
                             (touch.position.y < (Screen.height/60)*17)))
                        {
                            script.gaz(false);
                            sayi = 222;
                            pedalparmak = touch.fingerId;
                            script.fren(true);
                        }
                        else if (touch.fingerId == pedalparmak)
                        {
                            // Only the tracked pedal finger releases both pedals when it leaves
                            // the boxes.
                            script.gaz(false);
                            script.fren(false);
                            sayi = 0;
                        }
                    }

                    //Touch Ended
                    if (touch.phase == TouchPhase.Ended)
                    {
                        // A finger lifted inside a box releases that pedal; a lift outside both
                        // boxes does not change pedal state.
                        if ((touch.position.x > (Screen.width - (Screen.height/60)*17)) &&
                            (touch.position.x < (Screen.width - Screen.height/30)) &&
                            ((touch.position.y > (Screen.height/30)) &&
                             (touch.position.y < (Screen.height/60)*17)))
                        {
                            script.gaz(false);
                            sayi = 0;
                            motorsesi.audio.active = false;
                        }
                        else if ((touch.position.x > (Screen.width - (Screen.height/60)*34)) &&
                            (touch.position.x < (Screen.width - (Screen.height/60)*19)) &&
                            ((touch.position.y > (Screen.height/30)) &&
                             (touch.position.y < (Screen.height/60)*17)))
                        {
                            script.fren(false);
                            sayi = 0;
                        }
                    }
                }
            }
            Vector3 tilt = Vector3.zero;
            tilt.x = -Input.acceleration.y;
            tilt.z = -Input.acceleration.x;
            tilt.y = -Input.acceleration.z;
            // Steering is acceleration.x scaled by 12/speed, so low speeds amplify it: at speed 6
            // and acceleration.x 0.3, direksiyon receives 0.6.
            script.direksiyon(-tilt.z/(rigidbody.velocity.magnitude/12));
            // The wheel turns acceleration.x times 180 degrees, whatever the car's speed.
            float gidecek = tilt.z*-180;
            Vector3 temp = direksiyon.transform.localEulerAngles;
            temp.z = gidecek;
            direksiyon.transform.localEulerAngles = temp;
        }
        else
        {
            // Readiness is polled every frame by tag, and the test compares the float scale
            // exactly with 2, so the signal must set exactly that value.
            if (GameObject.FindGameObjectWithTag("waiting").transform.localScale.z == 2)
            {
                hazirmi = true;
            }
        }
    }

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        var ekranen = Screen.width;
        var ekranboy = Screen.height;
        if (hazirmi)
        {
            // Priority: the finish screen beats the exit prompt, which beats the pause overlay;
            // HUD icons draw only when none of them applies.
            if (oyunbittimi)
            {
                GUI.Box(new Rect(0, 0, ekranen, ekranboy), string.Empty);
                if (GUI.Button(new Rect(ekranen/3, ekranboy/10 + 50, ekranen/3, ekranboy/10), "MENU"))
                {
                    // The ad is requested only when the button is pressed, right before the menu
                    // loads, so no once-only latch is needed here.
                    reklamgoster();
                    Time.timeScale = 1;
                    Application.LoadLevel("Menu");
                }
                if (GUI.Button(new Rect(ekranen/3, ekranboy/10*3 + 50, ekranen/3, ekranboy/10), yildiz))
                    Application.OpenURL("market://details?id=com.example.racinggame");
            }
            else if (cikismi)
            {
                GUI.Box(new Rect(0, 0, ekranen, ekranboy), string.Empty);
                if (GUI.Button(new Rect(ekranen/3, ekranboy/10 + 50, ekranen/3, ekranboy/10), yildiz))
                    Application.OpenURL("market://details?id=com.example.racinggame");
                if (GUI.Button(new Rect(ekranen/3, ekranboy/10*3 + 50, ekranen/3, ekranboy/10), "EXIT"))
                {
                    // EXIT requests the ad, disposes each thread object of the current process and
                    // then kills the process.
                    reklamgoster();
                    var myProcess = System.Diagnostics.Process.GetCurrentProcess();
                    foreach (System.Diagnostics.ProcessThread thisThread in myProcess.Threads)
                    {
                        thisThread.Dispose();
                    }
                    myProcess.Kill();
                }
            }
            else if (kazami)
            {
                GUI.Box(new Rect(0, 0, ekranen, ekranboy), string.Empty);
                if (GUI.Button(new Rect(ekranen/3, ekranboy/10 + 50, ekranen/3, ekranboy/10), "MENU"))
                {
                    reklamgoster();
                    Time.timeScale = 1;
                    Application.LoadLevel("Menu");
                }
            }
            else if (pausemi)
            {
                GUI.Box(new Rect(0, 0, ekranen, ekranboy), string.Empty);
                if (GUI.Button(new Rect(ekranen/3, ekranboy/10 + 50, ekranen/3, ekranboy/10), "MENU"))
                {
                    reklamgoster();
                    // Resetting the time scale before loading matches the other exits, although
                    // pause here never changes it.
                    Time.timeScale = 1;
                    Application.LoadLevel("Menu");
                }
            }
            else
            {
                // The restart label mirrors its touch box: at a height of 1080 it starts at
                // width−513, and it is 135 tall from y 36 in top-down coordinates, which is touch
                // y 909 to 1044.
                GUI.Label(new Rect((ekranen - (ekranboy/120)*57), ekranboy/30, ekranboy/8, ekranboy/8), restarticon);
                GUI.Label(new Rect((ekranen - (ekranboy/120)*38), ekranboy/30, ekranboy/8, ekranboy/8), cameraicon);
                GUI.Label(new Rect((ekranen - (ekranboy/120)*19), ekranboy/30, ekranboy/8, ekranboy/8), pauseicon);
                GUI.Label(new Rect((ekranen - (ekranboy/60)*17), (ekranboy/60)*43, ekranboy/4, ekranboy/4), yukariok);
                GUI.Label(new Rect((ekranen - (ekranboy/60)*34), (ekranboy/60)*43, ekranboy/4, ekranboy/4), asagiok);
            }
        }
        else
        {
            // This full-screen box is the only thing drawn until Update sees the ready signal.
            GUI.Box(new Rect(0, 0, ekranen, ekranboy), "WAITING FOR OTHER PLAYER ...");
        }
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        // Colliding with the object named "finish" shows the finish overlay with its MENU button.
        if (col.collider.gameObject.name == "finish")
        {
            oyunbittimi = true;
        }
    }

    public virtual void reklamgoster()
    {
        // There is no latch here: each call requests a new ad, and every caller loads a scene or
        // exits immediately after.
        AdmobAd.Instance().ShowInterstitialAd();
    }

    public virtual void bannerackapat()
    {
    }
}
