/*
 * Draws a touch-screen main menu with immediate-mode GUI, driven by one state number, hangimenu,
 * that Update, button presses and OnGUI all change. It opens on an ad panel (8), then a tap screen
 * (0), the main menu (1), a level grid (2), an exit panel (3), vehicle choices (4), an unlock
 * notice (5), loading (6) and multiplayer (7). Start restores the count of unlocked levels from
 * stored preferences, and picking a level ends in loading the scene named by its number.
 */
using System;
using System.Diagnostics;
using UnityEngine;

	[Serializable]
	public class menuscript2 : MonoBehaviour
	{
		public GUISkin guiSkin;

		public GUISkin guiSkin2;

		public Texture kilit;

		public Texture yildiz;

		public Texture otobus;

		public Texture clio;

		public Texture lambo;

		public Texture camaro;

		/// <summary>
		/// Level number shown in the unlock notice, set by whichever locked vehicle was pressed.
		/// </summary>
		private int kaciacmali;

		private bool camaroacikmi;

		private bool lamboacikmi;

		private bool otobusacikmi;

		/// <summary>
		/// Starts at 8, so the ad panel is the first thing shown.
		/// </summary>
		private int hangimenu = 8;

		private int hangibolum;

		/// <summary>
		/// Highest unlocked level; defaults to 1 so the first level is playable with no saved data.
		/// </summary>
		private int kacacik = 1;

		/// <summary>
		/// Latch so that holding Escape switches the menu once, not every frame.
		/// </summary>
		private int bikere;

		private bool reklamacilsin = true;

		public Texture carpi;

		public Texture reklam;

		public GameObject loadingmi;

		/// <summary>
		/// Keeps the scene load to a single call, since OnGUI runs several times per frame.
		/// </summary>
		private int loadingbikere;

		public Texture random;

		public Texture friend;

		public virtual void Start()
		{
			if (PreviewLabs.PlayerPrefs.HasKey("kacacik"))
			{
				kacacik = PreviewLabs.PlayerPrefs.GetInt("kacacik");
				PreviewLabs.PlayerPrefs.Flush();
			}
		}

		public virtual void Update()
		{
			if (Input.GetKey(KeyCode.Escape))
			{
				if (bikere == 0)
				{
					// Escape from the main menu opens the exit panel; from any other state it
					// returns to the main menu.
					if (hangimenu == 1)
					{
						hangimenu = 3;
					}
					else
					{
						hangimenu = 1;
					}
					bikere = 1;
				}
			}
			else
			{
				bikere = 0;
			}
			if (Input.touchCount != 0)
			{
				for (int i = 0; i < Input.touchCount; i++)
				{
					Touch touch = Input.touches[i];
					if (touch.phase == TouchPhase.Began && hangimenu == 0)
					{
						hangimenu = 1;
					}
				}
			}
		}

		public virtual void OnGUI()
		{
			GUI.skin = guiSkin;
			int width = Screen.width;
			int height = Screen.height;
			if (hangimenu == 0)
			{
				GUI.Label(new Rect(width / 2, height / 10 * 7, width / 2, height / 5), "Tap to Play");
			}
			else
			{
				if (hangimenu == 1)
				{
					// Buttons share one column: x is five eighths of the width minus a small
					// margin, and rows are spaced three twentieths of the height apart.
					if (GUI.Button(new Rect(width / 8 * 5 - width / 50, height / 20 * 8, width / 8 * 3, height / 10), "FREE DRIVE"))
					{
						// Free drive reuses the load path with scene number 6.
						hangibolum = 6;
						hangimenu = 6;
					}
					if (GUI.Button(new Rect(width / 8 * 5 - width / 50, height / 20 * 11, width / 8 * 3, height / 10), "CAMPAIGN"))
					{
						hangimenu = 2;
					}
					if (GUI.Button(new Rect(width / 8 * 5 - width / 50, height / 20 * 14, width / 8 * 3, height / 10), "MULTIPLAYER"))
					{
						hangimenu = 7;
					}
					if (GUI.Button(new Rect(width / 8 * 5 - width / 50, height / 20 * 17, width / 8 * 3, height / 10), "RATE"))
					{
						Application.OpenURL("market://details?id=com.example.drivegame");
					}
				}
				else
				{
					int i;
					if (hangimenu == 2)
					{
						// Six columns (i) by five rows (k) give levels 1 to 30, numbered i + (k -
						// 1) * 6; for example column 2, row 3 is level 14. Each column starts at
						// width / 19 * (3i - 2) and is two nineteenths wide, all with integer
						// division.
						i = 1;
						while (i < 7)
						{
							int k = 1;
							while (k < 6)
							{
								// Levels up to kacacik get a numbered button; higher ones show the
								// lock texture.
								if (i + (k - 1) * 6 <= kacacik)
								{
									if (GUI.Button(new Rect(width / 19 * i + width / 19 * 2 * (i - 1), height / 16 * k + height / 16 * 2 * (k - 1) + height / 16, width / 19 * 2, height / 16 * 2), (i + (k - 1) * 6).ToString()))
									{
										hangibolum = i + (k - 1) * 6;
										hangimenu = 6;
									}
								}
								else if (i + (k - 1) * 6 > kacacik && GUI.Button(new Rect(width / 19 * i + width / 19 * 2 * (i - 1), height / 16 * k + height / 16 * 2 * (k - 1) + height / 16, width / 19 * 2, height / 16 * 2), kilit))
								{
								}
								k++;
							}
							i++;
						}
					}
					else if (hangimenu == 3)
					{
						if (GUI.Button(new Rect(width / 50, height / 20 * 14, width / 8 * 3, height / 10), yildiz))
						{
							Application.OpenURL("market://details?id=com.example.drivegame");
						}
						if (GUI.Button(new Rect(width / 50, height / 20 * 17, width / 8 * 3, height / 10), "EXIT"))
						{
							foreach (ProcessThread processThread in Process.GetCurrentProcess().Threads)
							{
								processThread.Dispose();
							}
							Process.GetCurrentProcess().Kill();
						}
					}
					else if (hangimenu == 4)
					{
						if (GUI.Button(new Rect((width - height / 7 * 4) / 3, height / 7, height / 7 * 2, height / 7 * 2), clio))
						{
							Application.LoadLevel("clioquick");
						}
						if (camaroacikmi)
						{
							if (GUI.Button(new Rect((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7, height / 7 * 2, height / 7 * 2), camaro))
							{
								Application.LoadLevel("camaroquick");
							}
						}
						else
						{
							if (GUI.Button(new Rect((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7, height / 7 * 2, height / 7 * 2), kilit))
							{
								// A locked vehicle sends the player to the unlock notice with the
								// level tied to that vehicle.
								kaciacmali = 7;
								hangimenu = 5;
							}
							// The vehicle image is drawn over the lock button in the same
							// rectangle.
							GUI.Label(new Rect((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7, height / 7 * 2, height / 7 * 2), camaro);
						}
						if (lamboacikmi)
						{
							if (GUI.Button(new Rect((width - height / 7 * 4) / 3, height / 7 * 4, height / 7 * 2, height / 7 * 2), lambo))
							{
								Application.LoadLevel("lamboquick");
							}
						}
						else
						{
							if (GUI.Button(new Rect((width - height / 7 * 4) / 3, height / 7 * 4, height / 7 * 2, height / 7 * 2), kilit))
							{
								kaciacmali = 13;
								hangimenu = 5;
							}
							GUI.Label(new Rect((width - height / 7 * 4) / 3, height / 7 * 4, height / 7 * 2, height / 7 * 2), lambo);
						}
						if (otobusacikmi)
						{
							if (GUI.Button(new Rect((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7 * 4, height / 7 * 2, height / 7 * 2), otobus))
							{
								Application.LoadLevel("otobusquick");
							}
						}
						else
						{
							if (GUI.Button(new Rect((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7 * 4, height / 7 * 2, height / 7 * 2), kilit))
							{
								kaciacmali = 19;
								hangimenu = 5;
							}
							GUI.Label(new Rect((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7 * 4, height / 7 * 2, height / 7 * 2), otobus);
						}
					}
				}
			}
			// These later checks run after the if-else chain, so a state set by a button above is
			// drawn in the same OnGUI pass; a level press reaches the loading block at once.
			if (hangimenu == 5)
			{
				GUI.Label(new Rect(0f, height / 5, width, height / 5), "UNLOCK  LEVEL  " + kaciacmali + "  TO  PLAY");
				if (GUI.Button(new Rect(width / 16 * 5, height / 20 * 11, width / 8 * 3, height / 10), "OK"))
				{
					hangimenu = 2;
				}
			}
			if (hangimenu == 6)
			{
				GUI.Label(new Rect(width / 2, height / 10 * 7, width / 2, height / 5), "Loading...");
				// Once loadingbikere is set, no further load is started.
				if (loadingbikere != 1)
				{
					loadingbikere = 1;
					Application.LoadLevel(hangibolum.ToString());
				}
			}
			if (hangimenu == 7)
			{
				if (GUI.Button(new Rect((width - height / 7 * 4) / 3, height / 7, height / 7 * 2, height / 7 * 2), friend))
				{
					GoogleGPGS.Instance().InvitePlayersToRoom(1, 1);
				}
				if (GUI.Button(new Rect((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7, height / 7 * 2, height / 7 * 2), random))
				{
					GoogleGPGS.Instance().StartQuickGame(1, 1, 1);
				}
			}
			if (hangimenu == 8)
			{
				GUI.skin = guiSkin2;
				GUI.DrawTexture(new Rect(0f, 0f, width / 8 * 7, height), reklam, ScaleMode.StretchToFill, true, 10f);
				// The whole ad image is an invisible button; the close button is checked only when
				// the panel itself was not pressed.
				if (GUI.Button(new Rect(0f, 0f, width / 8 * 7, height), string.Empty))
				{
					reklamacilsin = false;
					Application.OpenURL("market://details?id=com.example.cargogame");
				}
				else if (GUI.Button(new Rect(width / 8 * 7, height - width / 8, width / 8, width / 8), carpi))
				{
					reklamacilsin = false;
					hangimenu = 0;
				}
			}
		}
	}
