/*
 * Drives a single-player car from touch pedals and device tilt, and draws the HUD and the overlay
 * screens with immediate-mode GUI. Each frame Update hit-tests every touch against regions sized
 * from Screen.height and anchored to the right edge. Pedal hits call gaz and fren on the
 * CarControl component fetched in Start, and tilt feeds direksiyon and the visual wheel. Flags set
 * by Update and by the finish collision choose which screen OnGUI draws. Finishing also stores
 * level progress under "kacacik" and requests an interstitial ad at most once.
 */
using System;
using PreviewLabs;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class hareket : MonoBehaviour
{
    public int varisyeri;
    /// <summary>
    /// Looked up by type name in Start; every pedal and steering call in Update goes through it, so
    /// Start must have run first.
    /// </summary>
    private CarControl script;

    private int can = 3;

    private bool cikismi;
    private bool kazami;
    public GUISkin guiSkin;
    private int ilkz;
    public TextMesh hizsayi;
    private bool oyunbittimi;
    private bool pausemi;

    public GameObject motorsesi;

    public Texture yildiz;
    public Camera ickamera;
    public Camera diskamera;
    public GameObject direksiyon;
    /// <summary>
    /// 1 while ickamera is on and 0 while diskamera is on; because it starts at 1, the first camera
    /// tap switches to diskamera.
    /// </summary>
    private int hangikamera = 1;
    public Texture kalpicon;
    public Texture timeicon;
    public Texture yolicon;
    public Texture pauseicon;
    public Texture cameraicon;

    public Texture yukariok;
    public Texture asagiok;

    private double sayi;
    /// <summary>
    /// The finger that last pressed gas or brake; only its sliding off the pedals releases them.
    /// </summary>
    private int pedalparmak;

    /// <summary>
    /// Escape latch: it stays 1 while the key is held, so holding Escape sets cikismi once, and a
    /// new press needs a release first.
    /// </summary>
    private int bikere;
    private int reklamsayi;
    /// <summary>
    /// Set to 1 after the first ad request, so reklamgoster can be called on every OnGUI frame of
    /// an overlay and still request the ad only once per component lifetime.
    /// </summary>
    private int reklambikere;

    public virtual void Start()
    {
        // Time.timeScale is global and persists across scene loads, and the pause touch sets it to
        // 0, so it is reset when the level starts.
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
            // Every active touch is handled each frame, so one finger can hold a pedal while
            // another taps an icon.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.touches[i];
                //Touch Began
                if (touch.phase == TouchPhase.Began)
                {
                    // Gas box, sized by integer division of Screen.height so it stays square on
                    // any aspect ratio: at a height of 720, h/60 is 12, so x runs from width−204
                    // to width−24 and y from 24 to 204 in bottom-up touch coordinates.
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
                        // Brake box, in the same vertical band just left of gas: at a height of
                        // 720, x runs from width−408 to width−228, leaving a 24-pixel gap before
                        // the gas box.
                        script.fren(true);
                        pedalparmak = touch.fingerId;
                        sayi = 222;
                    }
                    else if (((touch.position.x > (Screen.width - (Screen.height/120)*19)) &&
                              (touch.position.x < (Screen.width - Screen.height/30)) &&
                              ((touch.position.y > (Screen.height - (Screen.height/120)*19)) &&
                               (touch.position.y < (Screen.height - Screen.height/30)))))
                    {
                        // Pause icon at the top right: at a height of 720, h/120 is 6, giving x
                        // from width−114 to width−24 and y from 606 to 696. A time scale of 0
                        // halts physics until RESUME restores it.
                        pausemi = true;
                        Time.timeScale = 0;
                    }
                    else if ((touch.position.x > (Screen.width - (Screen.height/120)*38)) &&
                             (touch.position.x < (Screen.width - (Screen.height/120)*23)) &&
                             ((touch.position.y > (Screen.height - (Screen.height/120)*19)) &&
                              (touch.position.y < (Screen.height - Screen.height/30))))
                    {
                        // Camera icon, just left of pause (x from width−228 to width−138 at a
                        // height of 720); each tap flips which of the two cameras is active.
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
                    // Sliding onto a pedal presses it and releases the other one, so a finger can
                    // be dragged between the boxes without lifting.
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
                        // Only the finger stored in pedalparmak releases both pedals when it moves
                        // outside the boxes; other moving fingers leave pedal state alone.
                        script.gaz(false);
                        script.fren(false);
                        sayi = 0;
                    }
                }

                //Touch Ended
                if (touch.phase == TouchPhase.Ended)
                {
                    // Lifting inside a box releases that pedal; lifting outside both boxes changes
                    // nothing here, so pedal state stays as the Moved branch last set it.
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
        // Steering input is acceleration.x divided by speed/12, so it weakens as speed grows: with
        // acceleration.x at 0.5 and speed at 24, direksiyon receives 0.25.
        script.direksiyon(-tilt.z/(rigidbody.velocity.magnitude/12));
        // The wheel angle is acceleration.x times 180 degrees about local z, so 0.5 turns it 90
        // degrees at any speed.
        float gidecek = tilt.z*-180;
        Vector3 temp = direksiyon.transform.localEulerAngles;
        temp.z = gidecek;
        direksiyon.transform.localEulerAngles = temp;
    }

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        var ekranen = Screen.width;
        var ekranboy = Screen.height;
        // The else-if order sets priority: the finish screen beats the exit prompt, which beats
        // the pause screen; HUD icons draw only when no overlay is showing.
        if (oyunbittimi)
        {
            reklamgoster();
            GUI.Box(new Rect(0, 0, ekranen, ekranboy), string.Empty);
            // Progress is written only when "kacacik" is absent or equals this level's number. For
            // level "3", a stored 3 becomes 4 and a stored 5 stays 5. After that one write the
            // values no longer match, so later frames skip it. Scene names must parse as integers.
            if(PreviewLabs.PlayerPrefs.HasKey("kacacik"))
            {
                if(PreviewLabs.PlayerPrefs.GetInt("kacacik")==int.Parse(Application.loadedLevelName))
                {
                    PreviewLabs.PlayerPrefs.SetInt("kacacik", int.Parse(Application.loadedLevelName)+1);
                    PreviewLabs.PlayerPrefs.Flush();
                }
                    
            }
            else
            {
                PreviewLabs.PlayerPrefs.SetInt("kacacik", int.Parse(Application.loadedLevelName)+1);
                PreviewLabs.PlayerPrefs.Flush();
            }
            if (GUI.Button(new Rect(ekranen/3, ekranboy/10 + 50, ekranen/3, ekranboy/10), "NEXT"))
            {
                // Loads the scene named by the next number, e.g. "3" leads to "4".
                Application.LoadLevel((int.Parse(Application.loadedLevelName)+1).ToString());
            }
            if (GUI.Button(new Rect(ekranen/3, ekranboy/10*3 + 50, ekranen/3, ekranboy/10), yildiz))
                Application.OpenURL("market://details?id=com.example.racinggame");
        }
        else if (cikismi)
        {
            reklamgoster();
            GUI.Box(new Rect(0, 0, ekranen, ekranboy), string.Empty);
            if (GUI.Button(new Rect(ekranen/3, ekranboy/10 + 50, ekranen/3, ekranboy/10), yildiz))
                Application.OpenURL("market://details?id=com.example.racinggame");
            if (GUI.Button(new Rect(ekranen/3, ekranboy/10*3 + 50, ekranen/3, ekranboy/10), "EXIT"))
            {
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
            reklamgoster();
            GUI.Box(new Rect(0, 0, ekranen, ekranboy), string.Empty);
            if (GUI.Button(new Rect(ekranen/3, ekranboy/10 + 50, ekranen/3, ekranboy/10), "RESTART"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (GUI.Button(new Rect(ekranen/3, (ekranboy/10)*3 + 50, ekranen/3, ekranboy/10), "MENU"))
            {
                Time.timeScale = 1;
                Application.LoadLevel("Menu");
            }
        }
        else if (pausemi)
        {
            reklamgoster();
            GUI.Box(new Rect(0, 0, ekranen, ekranboy), string.Empty);
            if (GUI.Button(new Rect(ekranen/3, ekranboy/10 + 50, ekranen/3, ekranboy/10), "RESTART"))
            {
                // The time scale is restored before loading because this overlay is reached with
                // it at 0.
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (GUI.Button(new Rect(ekranen/3, (ekranboy/10)*3 + 50, ekranen/3, ekranboy/10), "RESUME"))
            {
                pausemi = false;
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(ekranen/3, (ekranboy/10)*5 + 50, ekranen/3, ekranboy/10), "MENU"))
            {
                Time.timeScale = 1;
                Application.LoadLevel("Menu");
            }
        }
        else
        {
            // Icons use top-down GUI coordinates that mirror the touch boxes: at a height of 720
            // the pause label spans y 24 to 114 from the top, which is touch y 606 to 696.
            GUI.Label(new Rect((ekranen - (ekranboy/120)*38), ekranboy/30, ekranboy/8, ekranboy/8), cameraicon);
            GUI.Label(new Rect((ekranen - (ekranboy/120)*19), ekranboy/30, ekranboy/8, ekranboy/8), pauseicon);
            // Pedal labels start at 43·(h/60), which is 516 at a height of 720, and are 180 tall,
            // ending 24 pixels above the bottom, just like the touch boxes.
            GUI.Label(new Rect((ekranen - (ekranboy/60)*17), (ekranboy/60)*43, ekranboy/4, ekranboy/4), yukariok);
            GUI.Label(new Rect((ekranen - (ekranboy/60)*34), (ekranboy/60)*43, ekranboy/4, ekranboy/4), asagiok);
        }
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        // Touching the object named "finish" sets the flag that OnGUI uses for the finish screen
        // from the next GUI pass on.
        if (col.collider.gameObject.name=="finish")
        {
            oyunbittimi = true;
        }
    }

    public virtual void reklamgoster()
    {
        if (reklambikere==0)
        {
            AdmobAd.Instance().ShowInterstitialAd();
            reklambikere = 1;
        }
    }

    public virtual void bannerackapat()
    {
    }
}
