/*
 * Sets up one level of a flight game from the mode and level stored on a GameController object,
 * then keeps an on-screen objective text up to date. Awake picks the language strings, reads the
 * current level and mode, and turns on the object group for that mode. It then calls ArrangeLevel,
 * which deactivates the child groups the level does not use and sets the remainings counter.
 * Update writes that counter into lvlGuiText every frame. On level 1, time stays frozen while
 * OnGUI draws an info panel, until its OK button sets the time scale back to 1.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
	public GameObject Parkurs;
	public GameObject Landings;
	public GameObject AIPlanes;
	public GameObject Particle;
	public GameObject StartLandingCollider;
	public bool isFinished;
	public bool isDestroyed;
	/// <summary>
	/// Valid values are 1 to 4. Every branch in Awake, Update, OnGUI and ArrangeLevel tests these
	/// numbers, so any other value enables nothing and shows no text.
	/// </summary>
	public int mode = 1;
	public int level = 1;
	/// <summary>
	/// Shown in modes 2 and 3; when it reaches 0 the text switches to landBaseStr. It is public, so
	/// a change made from outside appears on the next Update.
	/// </summary>
	public int remainings = 1;
	private GameController gameController;
	public GameObject turkFlag;
	public Font font;
	/// <summary>
	/// Set only when the current level is 1. While it is true, the game is frozen and OnGUI draws
	/// the info panel.
	/// </summary>
	private bool showLvl1Information;
	public GUIText lvlGuiText;

	//localisation
	string findHiddenStr = "Find The Hidden Airport";
	string landBaseStr = "Land to Your Base";
	string remainingRingsStr = "Remaining Rings: ";
	string remainingEnemyStr = "Remaining Enemy: ";
	string findHiddenAndLandStr = "Find the hidden Airport and land";
	string toSlowDownStr = "To slow down, touch anywhere";
	string speedStr = "Speed should be at most 100 km/h for landing";
	string reFillStr = "Refill fuel by landing you base";
	string passThroughStr = "Pass through all the rings and land your base";
	string findAndDestroyStr = "Find and destroy all the enemy airplanes and land your base";
	string toSlowShootStr = "To slow down, touch anywhere, to shoot press the button";
	string changeStr = "Change camera view for better aiming";
	string freeFlyStr =  "FREE FLY MODE";
	string unlimitedStr = "You have unlimited fuel";
	string infoStr = "INFO";
	string okStr = "OK";

	//use this constructure for initialization
	void Awake ()
	{
		// Compares the enum name of the device language. Any language other than Turkish keeps the
		// English defaults and destroys the flag object, while Turkish overwrites every string.
		if (Application.systemLanguage.ToString () != "Turkish") {
			Destroy (turkFlag);
		}else{
			findHiddenStr = "Saklı pisti bul";
			landBaseStr = "Piste in";
			remainingRingsStr = "Halkalar: ";
			remainingEnemyStr = "Hasımlar: ";
			findHiddenAndLandStr = "Saklı pisti bul ve iniş yap";
			toSlowDownStr = "Yavaşlamak için ekrana dokun";
			speedStr = "İniş tamamlanması için hız en fazla 75 km/h olmalı";
			reFillStr = "Bölgene iniş yaparak yakıt doldur";
			passThroughStr = "Tüm halkalardan geçerek bölgene iniş yap";
			findAndDestroyStr = "Tüm düşmanlarını avla ve bölgene iniş yap";
			toSlowShootStr = "Yavaşlamak için ekrana dokun, ateş etmek için butona bas";
			changeStr = "Daha iyi hedef almak için kamera görüşünü değiştir";
			freeFlyStr = "SERBEST UÇUŞ MODU";
			unlimitedStr = "Sınırsız yakıta sahipsin";
			infoStr = "BİLGİ";
			okStr = "TAMAM";
		}
		// Requires a scene object named "GameController" that carries that component; otherwise
		// the next line throws a NullReferenceException.
		gameController = (GameController)GameObject.Find ("GameController").GetComponent ("GameController");
		level = gameController.currentLevel;
		print (level);
		if (gameController.currentLevel == 1) {
			showLvl1Information = true;
		} else {
			showLvl1Information = false;
		}
		mode = gameController.currentMode;
		// Only the group for the current mode is switched on, and the other groups keep their
		// scene state. Mode 4 instead turns the start landing collider off.
		if (mode == 1) {
			Landings.active = true;
		} else if (mode == 2) {
			Parkurs.active = true;
		} else if (mode == 3) {
			AIPlanes.active = true;
			Particle.active = true;
		} else if (mode == 4) {
			StartLandingCollider.active = false;
		} 
		// Time.timeScale is static and carries over between scene loads, so it is set explicitly
		// in both cases. At 0 the plane stays still while the panel is read.
		if (showLvl1Information) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}

		// Must come after level and mode are assigned above, because ArrangeLevel reads both.
		ArrangeLevel ();
	}


	void Update ()
	{
		// Loads the scene at build index 0.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (0);
		}

		// Rebuilt every frame so that changes to remainings show up at once. Mode 4 never touches
		// lvlGuiText.
		if (mode == 1) {
			lvlGuiText.text = findHiddenStr;
		} else if (mode == 2) {
			if (remainings == 0) {
				lvlGuiText.text = landBaseStr;
			} else {
				lvlGuiText.text = remainingRingsStr + remainings;
			}
		} else if (mode == 3) {
			if (remainings == 0) {
				lvlGuiText.text = landBaseStr;
			} else {
				lvlGuiText.text = remainingEnemyStr + remainings;
			}
		}
	}

	void OnGUI ()
	{
		if (showLvl1Information) {
			GUIStyle buttonText = new GUIStyle (GUI.skin.button);
			buttonText.fontSize = 30;
			// Integer division scales the button to the screen; for example, a height of 1080
			// gives 72.
			buttonText.fixedHeight = Screen.height / 15;
			buttonText.font = font;
			//regular color of text
			buttonText.normal.textColor = Color.yellow;
			//when finger is over the button
			buttonText.hover.textColor = Color.green;
			//alignment
			buttonText.alignment = TextAnchor.MiddleCenter;

			GUIStyle titleText = new GUIStyle (GUI.skin.box);
			titleText.fontSize = 30;
			titleText.font = font;
			titleText.normal.textColor = Color.white;

			GUIStyle labelText = new GUIStyle (GUI.skin.label);
			labelText.fontSize = 20;
			labelText.font = font;
			labelText.alignment = TextAnchor.MiddleCenter;
			labelText.normal.textColor = Color.green;
			

			
			//controls information
			GUI.Box (new Rect (Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), infoStr, titleText);


			if (mode == 1) {	
				// Rows are centered horizontally at width/2 - width/6 with width/3. Their y is
				// height/4 + n*height/10 + height/24, so at a height of 1080 rows 0 to 3 fall at
				// 315, 423, 531 and 639.
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + Screen.height / 24, Screen.width / 3, Screen.height / 10), findHiddenAndLandStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 1 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), toSlowDownStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 2 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), speedStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 3 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), reFillStr, labelText);
			} else if (mode == 2) {
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + Screen.height / 24, Screen.width / 3, Screen.height / 10), passThroughStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 1 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), toSlowDownStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 2 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), speedStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 3 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), reFillStr, labelText);
			} else if (mode == 3) {
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + Screen.height / 24, Screen.width / 3, Screen.height / 10), findAndDestroyStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 1 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), toSlowShootStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 2 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), changeStr, labelText);			
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 3 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), reFillStr, labelText);
			} else if (mode == 4) {
				// Free fly uses rows 1 and 2 only, leaving the first row empty.
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 1 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), freeFlyStr, labelText);
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 4 + 2 * Screen.height / 10 + Screen.height / 24, Screen.width / 3, Screen.height / 10), unlimitedStr, labelText);
			} 
			//start game
			if (GUI.Button (new Rect (Screen.width / 2-Screen.width/8, Screen.height / 4 + 3 * Screen.height / 8 + Screen.height/24, Screen.width / 4, Screen.height / 8), okStr, buttonText)) {
				Time.timeScale = 1;
				showLvl1Information = false;
			}
		}
	}


	/// <summary>
	/// Hides the unused child groups under the mode's parent object and sets remainings for the
	/// chosen level. It matches children by name, built from a prefix plus the level number.
	/// </summary>
	void ArrangeLevel ()
	{
		if (mode == 1) {
			remainings = 1;
			// For example, level 3 keeps "Landing3". Every other child is deactivated, and the
			// matching child keeps its current state.
			string levelName = "Landing" + level;
			foreach (Transform child in Landings.transform) {
				if (child.name != levelName) {
					child.gameObject.active = false;
				}
			}
		
		} else if (mode == 2) {
			// For levels below 9, remainings is the direct child count of the single kept group,
			// so a group with 20 children gives 20. If no name matches, remainings keeps its
			// earlier value.
			if (level < 9) {
				string levelName = "Parkur" + level;
				foreach (Transform child in Parkurs.transform) {
					if (child.name != levelName) {
						child.gameObject.active = false;
					} else {
						remainings = child.childCount;
					}
				}
			} else if (level >= 9) {
				remainings = 0;
				foreach (Transform child in Parkurs.transform) {
					// Levels 9 and 10 keep two groups and assign a fixed count, rewritten on every
					// pass of the loop. Above 10 no case matches, so every child stays as it is
					// and remainings stays 0.
					switch (level) {
					case 9:
						if (child.name != "Parkur3" && child.name != "Parkur4") {
							child.gameObject.active = false;
						} else {
							child.gameObject.active = true;
						}
						remainings = 34;
						break;
					case 10:
						if (child.name != "Parkur5" && child.name != "Parkur6") {
							child.gameObject.active = false;
						} else {
							child.gameObject.active = true;
						}
						remainings = 32;
						break;
					
					}
				}
			} 
		
		} else if (mode == 3) {
			string levelName = "Bolge" + level;
			// For levels below 8, one group is kept, and remainings is 1 whatever that group
			// contains.
			if (level < 8) {
				foreach (Transform child in AIPlanes.transform) {
					if (child.name != levelName) {
						child.gameObject.active = false;
					}
				}
				remainings = 1;
			} else if (level >= 8) {
				foreach (Transform child in AIPlanes.transform) {
					switch (level) {
					case 8:
						if (child.name != "Bolge1" && child.name != "Bolge2") {
							child.gameObject.active = false;
						} else {
							child.gameObject.active = true;
						}
						remainings = 2;
						break;
					case 9:
						if (child.name != "Bolge4" && child.name != "Bolge5") {
							child.gameObject.active = false;
						} else {
							child.gameObject.active = true;
						}
						remainings = 2;
						break;
					case 10:
						if (child.name != "Bolge6" && child.name != "Bolge7") {
							child.gameObject.active = false;
						} else {
							child.gameObject.active = true;
						}
						remainings = 2;
						break;
					case 11:
						// Level 11 keeps three groups with a count of 3. Level 12 activates every
						// child with a fixed count of 7, and levels above 12 change nothing.
						if (child.name != "Bolge5" && child.name != "Bolge6" && child.name != "Bolge7") {
							child.gameObject.active = false;
						} else {
							child.gameObject.active = true;
						}
						remainings = 3;
						break;
					case 12:
						child.gameObject.active = true;
						remainings = 7;
						break;
					}
				}
			}
		} 
	}
}
