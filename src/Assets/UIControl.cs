/*
 * Drives the main anatomy menu: ButtonClick takes a region id from the menu buttons, resets the
 * model through AppRoot, hides muscle and bone groups under approot.mGORoot by child name, and
 * aims the camera at the chosen region with approot.mTransform.SetCameraPosRot. Each frame, Update
 * watches AppRoot's loading state for the pending LoadId to clear its loading flag and box, swaps
 * the language flag sprite, and relabels the twelve buttons through SetIconText. OnGUI draws two
 * immediate-mode overlays: a rating prompt that OnApplicationPause raises from a stored use
 * counter, and a language picker opened by button 10 that saves the choice in PlayerPrefs.
 * LoadData, LoadVisibleObj and LoadTransObj read a line-based scene text resource that sets
 * rotation and camera, keeps only listed renderers visible and gives listed renderers a
 * transparent material. Start must run first, because it resolves approot and the button label
 * fields that every other method uses.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIControl : MonoBehaviour {

	/// <summary>
	/// Menu canvas that ButtonClick hides for every id and that a language pick in OnGUI shows
	/// again.
	/// </summary>
	public GameObject MenuCanvas;
	public GameObject anatomyObjs;

	/// <summary>
	/// Object that carries the AppRoot component; Start reads it once, and ButtonClick activates it
	/// for every id except 10.
	/// </summary>
	public GameObject mainUI;

	/// <summary>
	/// Its Image component shows the flag sprite for the current language, reassigned every frame
	/// in Update.
	/// </summary>
	public GameObject image11; 

	private AppRoot approot;
	/// <summary>
	/// When true, OnGUI draws the rating prompt; OnApplicationPause sets it and either prompt
	/// button clears it.
	/// </summary>
	private bool mShowQuitBox;
	/// <summary>
	/// When true, OnGUI draws the full-screen language picker; ButtonClick(10) sets it and any
	/// language button clears it.
	/// </summary>
	private bool mshowLangBox;
	/// <summary>
	/// Resume counter stored under "USECount"; OnApplicationPause cycles it through 0 to 8.
	/// </summary>
	private int UseCount;
	/// <summary>
	/// Stored under "RATE": 0 lets the rating prompt appear again, 1 is written once the user taps
	/// YES.
	/// </summary>
	private int RateStatus;

	private Texture2D mYESIcon;
	private Texture2D mNOIcon;
	/// <summary>
	/// One-pixel grey texture built in Start and used as the background of the GUI skin's box
	/// style.
	/// </summary>
	private Texture2D texBack;

	private Texture2D mUnCheckedIcon;
	private Texture2D mCheckedIcon;

	private Texture2D mEnglishIcon;
	private Texture2D mFrenchIcon;
	private Texture2D mSpanishIcon;
	private Texture2D mGermanIcon;

	/// <summary>
	/// Flag sprites shown in image11, picked by approot.mLang in Update.
	/// </summary>
	public Sprite ENsprite;
	public Sprite FRsprite;
	public Sprite ESsprite;
	public Sprite DEsprite;

	/// <summary>
	/// Menu buttons; each needs a child named "Text" with a Text component, or the lookups in Start
	/// throw.
	/// </summary>
	public GameObject but1;
	public GameObject but2;
	public GameObject but3;
	public GameObject but4;
	public GameObject but5;
	public GameObject but6;
	public GameObject but7;
	public GameObject but8;
	public GameObject but9;
	public GameObject but10;
	public GameObject but11;
	public GameObject but12;

	/// <summary>
	/// Button labels that SetIconText rewrites every frame for the current language.
	/// </summary>
	private Text txt1;
	private Text txt2;
	private Text txt3;
	private Text txt4;
	private Text txt5;
	private Text txt6;
	private Text txt7;
	private Text txt8;
	private Text txt9;
	private Text txt10;
	private Text txt11;// languages text
	private Text txt12;// quiz text

	/// <summary>
	/// Id of the last region button pressed, or -1 when no load is pending; Update checks it
	/// against AppRoot's loading state.
	/// </summary>
	private int LoadId = -1;
	// Use this for initialization
	void Start () 
	{
		// mainUI must hold an AppRoot; every later method reads approot, so without it Update
		// fails on its first frame.
		approot = mainUI.GetComponent<AppRoot>();
		// GetInt returns the default 0 when the key has never been written, so a fresh install
		// starts with no uses and no rating.
		UseCount = PlayerPrefs.GetInt("USECount",0);
		RateStatus = PlayerPrefs.GetInt("RATE",0);

		mYESIcon = Resources.Load("yes", typeof(Texture2D)) as Texture2D;
		mNOIcon = Resources.Load("no", typeof(Texture2D)) as Texture2D;
		// SetPixel only changes the CPU copy; Apply uploads it, and without that the box
		// background would not show the grey.
		texBack = new Texture2D (1, 1);
		texBack.SetPixel (0, 0, Color.grey);
		texBack.Apply ();

		mUnCheckedIcon = Resources.Load("unCheckedIcon", typeof(Texture2D)) as Texture2D;
		mCheckedIcon = Resources.Load("CheckedIcon", typeof(Texture2D)) as Texture2D;

		mEnglishIcon = Resources.Load("english", typeof(Texture2D)) as Texture2D;
		mFrenchIcon = Resources.Load("french", typeof(Texture2D)) as Texture2D;
		mSpanishIcon = Resources.Load("spanish", typeof(Texture2D)) as Texture2D;
		mGermanIcon = Resources.Load("german", typeof(Texture2D)) as Texture2D;

		// transform.Find matches the child name exactly; a renamed child returns null and the
		// GetComponent call then throws.
		txt1 = but1.transform.Find ("Text").GetComponent<Text> ();     //Overview
		txt2 = but2.transform.Find ("Text").GetComponent<Text> ();     // Head
		txt3 = but3.transform.Find ("Text").GetComponent<Text> ();     // Neck
		txt4 = but4.transform.Find ("Text").GetComponent<Text> ();     //Shoulder
		txt5 = but5.transform.Find ("Text").GetComponent<Text> ();     // Arm
		txt6 = but6.transform.Find ("Text").GetComponent<Text> ();     // Hand
		txt7 = but7.transform.Find ("Text").GetComponent<Text> ();     // Back
		txt8 = but8.transform.Find ("Text").GetComponent<Text> ();     // Hip
		txt9 = but9.transform.Find ("Text").GetComponent<Text> ();     // Leg
		txt10 = but10.transform.Find ("Text").GetComponent<Text> ();     // Foot
		txt11 = but11.transform.Find ("Text").GetComponent<Text> ();     // Languages
		txt12 = but12.transform.Find ("Text").GetComponent<Text> ();     // quiz

	}
	
	// Update is called once per frame
	void Update () 
	{
		// For id 1, loading counts as done once approot.mLoadIndex reports -1, and only the
		// Loading flag is cleared.
		if(LoadId == 1)
		{
			if(approot.mLoadIndex == -1)
			{
				approot.Loading = false;
			}
		}	

		// Ids 2 to 8 share one rule: once approot.LoadSystemIDs is empty the pending load is done,
		// so LoadId returns to -1 and AppRoot's loading flag and box are switched off.
		if(LoadId == 2)
		{
			if(approot.LoadSystemIDs.Count == 0)
			{
				LoadId = -1;
				approot.Loading = false;
				approot.mShowBox = false;
			}
		}	
		if(LoadId == 3)
		{
			if(approot.LoadSystemIDs.Count == 0)
			{
				LoadId = -1;
				approot.Loading = false;
				approot.mShowBox = false;
			}
		}	
		if(LoadId == 4)
		{
			if(approot.LoadSystemIDs.Count == 0)
			{
				LoadId = -1;
				approot.Loading = false;
				approot.mShowBox = false;
			}
		}	
		if(LoadId == 5)
		{
			if(approot.LoadSystemIDs.Count == 0)
			{
				LoadId = -1;
				approot.Loading = false;
				approot.mShowBox = false;
			}
		}	
		if(LoadId == 6)
		{
			if(approot.LoadSystemIDs.Count == 0)
			{
				LoadId = -1;
				approot.Loading = false;
				approot.mShowBox = false;
			}
		}	
		if(LoadId == 7)
		{
			if(approot.LoadSystemIDs.Count == 0)
			{
				LoadId = -1;
				approot.Loading = false;
				approot.mShowBox = false;
			}
		}	
		if(LoadId == 8)
		{
			if(approot.LoadSystemIDs.Count == 0)
			{
				LoadId = -1;
				approot.Loading = false;
				approot.mShowBox = false;
			}
		}	
		// A language value outside the four handled cases leaves the current sprite in place.
		Image selectImg = image11.GetComponent<Image>();
		if (approot.mLang == (int)LANG.EN) {
			selectImg.sprite = ENsprite;
		} else if (approot.mLang == (int)LANG.FR) {
			selectImg.sprite = FRsprite;
		} else if (approot.mLang == (int)LANG.SP) {
			selectImg.sprite = ESsprite;
		} else if (approot.mLang == (int)LANG.DE) {
			selectImg.sprite = DEsprite;
		}
		// Running every frame keeps the labels in step with any language picked in the OnGUI
		// picker, with no separate notification.
		SetIconText ();
	}

	/// <summary>
	/// Unity calls this with paused false when the app returns to the foreground, so each resume
	/// counts as one use.
	/// </summary>
	private void OnApplicationPause(bool paused)
	{
		if (paused == false) {
			UseCount++;
			// The counter wraps after 8, so stored values run 0 to 8; for example a stored 8
			// becomes 9 and is reset to 0.
			if (UseCount > 8) {
				UseCount = 0;
			}
			// Saving at once keeps the count if the app is killed while in the background.
			PlayerPrefs.SetInt ("USECount", UseCount);
			PlayerPrefs.Save ();

			// While RateStatus is 0, every resume that brings UseCount to 5, 6, 7 or 8 raises the
			// prompt; after the wrap, counts 0 to 4 do not.
			if (RateStatus == 0) {
				if (UseCount > 4) {
					mShowQuitBox = true;
				}
			}
		}
	}

	/// <summary>
	/// OnGUI can run several times per frame, so both overlays are rebuilt on each call and may
	/// draw together.
	/// </summary>
	public void OnGUI()
	{
		if (mShowQuitBox) {
			int iw;
			int ih;
			int iBorderOffset;
			GUIStyle style = new GUIStyle(GUI.skin.box);
			// Size tier follows the larger screen side: above 2000, above 1400, above 850, else
			// smallest; for example 1920x1080 falls in the second tier with font 45, buttons
			// 200x80 and a 200-pixel margin.
			if (Screen.width > 2000 || Screen.height > 2000) {
				style.fontSize = 55;
				iw = 300;
				ih = 100;
				iBorderOffset = 300;
			} else if (Screen.width > 1400 || Screen.height > 1400) {
				style.fontSize = 45;
				iw = 200;
				ih = 80;
				iBorderOffset = 200;
			} else if (Screen.width > 850 || Screen.height > 850) {
				style.fontSize = 35;
				iw = 160;
				ih = 60;
				iBorderOffset = 80;
			} else {
				style.fontSize = 25;
				iw = 100;
				ih = 40;
				iBorderOffset = 40;
			}
			style.normal.textColor = Color.white;
			style.alignment = TextAnchor.UpperCenter;
			style.wordWrap = true;	
			style.richText = true;
			// This writes the shared skin's box background, so every later GUI.Box that uses the
			// default skin also gets the grey texture.
			GUI.skin.box.normal.background = texBack;  		
			// The box spans the screen width minus the margin on both sides and is ih*8 tall,
			// centred vertically; at 1920x1080 it is x 200, y 220, width 1520, height 640.
			GUI.Box(new Rect(iBorderOffset, Screen.height/2 - ih*4, Screen.width - 2*iBorderOffset, ih*8),"This app needs your support!\nCould you give us a kind review and rating?", style);
		
			// YES sits left of centre at x = width/2 - iw - ih (680 at 1920x1080) and y = height/2
			// + 2*ih (700).
			if (GUI.Button(new Rect(Screen.width/2-iw-ih, Screen.height/2+ih*2, iw, ih),mYESIcon,"label")) {
				// Writing RATE = 1 and setting RateStatus stops OnApplicationPause from raising
				// the prompt again, even after a restart.
				PlayerPrefs.SetInt ("RATE", 1);
				RateStatus = 1;
				mShowQuitBox = false;
				PlayerPrefs.Save ();
				Application.OpenURL ("market://details?id=com.pelrolin.muscle");
			}
			// NO only hides the prompt; RateStatus stays 0, so a later resume with UseCount above
			// 4 shows it again.
			if (GUI.Button(new Rect(Screen.width/2+ih, Screen.height/2+ih*2, iw, ih),mNOIcon,"label")) {
				mShowQuitBox = false;
			}
		}

		if (mshowLangBox) {
			Texture2D checkIcon;
			// iStart is the top of the first language row and iw the side of each square icon
			// button; the tier below overrides iw.
			int iStart = 100;
			int iw = 70;

			// style2 draws the language names; its font size is replaced by the tier block below.
			GUIStyle style2 = new GUIStyle(GUI.skin.label);
			style2.alignment = TextAnchor.MiddleLeft;
			style2.fontSize = 30;

			GUIStyle style3 = new GUIStyle(GUI.skin.box);
			if (Screen.width > 2000 || Screen.height > 2000) {
				style3.fontSize = 55;
			} else if (Screen.width > 1400 || Screen.height > 1400) {
				style3.fontSize = 45;
			} else if (Screen.width > 850 || Screen.height > 850) {
				style3.fontSize = 35;
			} else {
				style3.fontSize = 25;
			}
			style3.normal.textColor = Color.white;
			style3.alignment = TextAnchor.UpperCenter;
			style3.wordWrap = true;	
			style3.richText = true;
			GUI.skin.box.normal.background = texBack;  		
			// Full-screen grey box that sits behind the language rows.
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height),"Choose your language", style3);

			GUIStyle style = new GUIStyle(GUI.skin.label);		
			style.alignment = TextAnchor.MiddleLeft;		
			style.normal.textColor = Color.green;
			style.fontSize = 25;
			int offset;
			// Rows step down by iw + offset; in the largest tier (iw 100, offset 20) they start at
			// y 100, 220, 340 and 460, and each name label is offset/2 lower than its row so it
			// centres in a box iw - offset tall.
			if (Screen.width > 1400 || Screen.height > 1400) {
				iw = 100;
				style2.fontSize = 50;
				offset = 20;
				style.fontSize = 40;
			} else if (Screen.width > 850 || Screen.height > 850) {
				iw = 60;
				style2.fontSize = 35;
				offset = 10;
				style.fontSize = 25;
			} else {
				iw = 60;

				style2.fontSize = 30;
				offset = 10;
				style.fontSize = 25;
			}
			// The checkbox in each row shows checked only for the language currently in
			// approot.mLang.
			if (approot.mLang == (int)LANG.EN)
				checkIcon = mCheckedIcon;
			else
				checkIcon = mUnCheckedIcon;

			// The checkbox and the flag in each row do the same thing: set mLang, store it under
			// "LANGUAGE", show the menu again and close the picker, so Update switches flag and
			// labels on the next frame.
			if (GUI.Button(new Rect(50, iStart, iw, iw), checkIcon, "label")) {
				approot.mLang = (int)LANG.EN;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				PlayerPrefs.Save ();
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			if (GUI.Button(new Rect(50+iw, iStart, iw, iw), mEnglishIcon, "label")) {
				approot.mLang = (int)LANG.EN;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				PlayerPrefs.Save ();
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			GUI.Label(new Rect(50+iw*2, iStart + offset/2, 400, iw-offset), "English", style2);


			if (approot.mLang == (int)LANG.FR)
				checkIcon = mCheckedIcon;
			else
				checkIcon = mUnCheckedIcon;
			if (GUI.Button(new Rect(50, iStart+offset+iw, iw, iw), checkIcon, "label")) {
				approot.mLang = (int)LANG.FR;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				PlayerPrefs.Save ();
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			if (GUI.Button(new Rect(50+iw, iStart+offset+iw, iw, iw), mFrenchIcon, "label")) {
				approot.mLang = (int)LANG.FR;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				PlayerPrefs.Save ();
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			GUI.Label(new Rect(50+iw*2, iStart+offset+ offset/2+iw, 400, iw-offset), "French", style2);	

			if (approot.mLang == (int)LANG.SP)
				checkIcon = mCheckedIcon;
			else
				checkIcon = mUnCheckedIcon;
			if (GUI.Button(new Rect(50, iStart+offset*2+iw*2, iw, iw), checkIcon, "label")) {
				approot.mLang = (int)LANG.SP;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				PlayerPrefs.Save ();
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}	
			if (GUI.Button(new Rect(50+iw, iStart+offset*2+iw*2, iw, iw), mSpanishIcon, "label")) {
				approot.mLang = (int)LANG.SP;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				PlayerPrefs.Save ();
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			GUI.Label(new Rect(50+iw*2, iStart+offset*2+ offset/2+iw*2, 400, iw-offset), "Spanish", style2);	

			if (approot.mLang == (int)LANG.DE)
				checkIcon = mCheckedIcon;
			else
				checkIcon = mUnCheckedIcon;
			if (GUI.Button(new Rect(50, iStart+offset*3+iw*3, iw, iw), checkIcon, "label")) {
				approot.mLang = (int)LANG.DE;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				PlayerPrefs.Save ();
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}	
			if (GUI.Button(new Rect(50+iw, iStart+offset*3+iw*3, iw, iw), mGermanIcon, "label")) {
				approot.mLang = (int)LANG.DE;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				PlayerPrefs.Save ();
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			GUI.Label(new Rect(50+iw*2, iStart+offset*3+ offset/2+iw*3, 400, iw-offset), "German", style2);	
		}

	}

	/// <summary>
	/// Called by the menu buttons with ids 0 to 11: 0 is the overview, 1 to 9 are region views, 10
	/// opens the language picker and 11 starts the quiz; an id outside these only switches the menu
	/// off.
	/// </summary>
	public void ButtonClick( int id)
	{
		GameObject TmpRoot,tmpParent,TmpObj;
		Vector3 campos;
		Vector3 CenterPos;

		// The language picker draws over the menu's place, so id 10 does not bring up mainUI.
		if (id != 10) {
			MenuCanvas.SetActive(false);
			mainUI.SetActive(true);
		}

		if (id == 0) {
			approot.ResetObject ();
		} else if (id == 1) {
			approot.ResetObject ();

			// Every region branch hides groups with transform.Find(name).gameObject; Find returns
			// null for a missing name, so renaming a model child makes .gameObject throw.
			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Hip").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;
			TmpObj.SetActive (false);


			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Thorax").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);


			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = tmpParent.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = tmpParent.transform.Find ("Pelvic girdle").gameObject;
			TmpObj.SetActive (false);

			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;
			TmpObj = TmpRoot.transform.Find ("Head").gameObject;

			// The camera x is shifted by the target x, its y lowered by the target y and its z
			// moved 3 forward; a camera at (0, 1, -10) with a head centre at (0.1, 1.6, 0) goes to
			// (0.1, -0.6, -7), aimed at that centre.
			campos = Camera.main.transform.position;
			Debug.Log ("Head muscle");
			Debug.Log (campos);

			CenterPos = TmpObj.transform.position;
			Debug.Log ("Head center");
			Debug.Log (CenterPos);
			campos.x = campos.x + CenterPos.x;
			campos.y = campos.y - CenterPos.y;
			campos.z = campos.z + 3.0f;
			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);
		}else if (id == 2) {
			approot.ResetObject ();
			// Setting LoadId lets Update clear AppRoot's loading flag and box once LoadSystemIDs
			// empties.
			LoadId = 2;
			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Hip").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Thorax").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);


			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = tmpParent.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = tmpParent.transform.Find ("Pelvic girdle").gameObject;
			TmpObj.SetActive (false);

			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;
			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;

			campos = Camera.main.transform.position;
			Debug.Log ("Neck muscle");
			Debug.Log (campos);

			CenterPos = TmpObj.transform.position;
			// Only two thirds of the neck height is used, so a centre y of 1.5 becomes 1.0 before
			// the camera offset.
			CenterPos.y = CenterPos.y*2/3;
			Debug.Log ("Neck center");
			Debug.Log (CenterPos);
			campos.x = campos.x + CenterPos.x;
			campos.y = campos.y - CenterPos.y;
			campos.z = campos.z + 3.0f;
			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);
		}else if (id == 3) {
			approot.ResetObject ();
			LoadId = 3;
			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Hip").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);


			// The shoulder view keeps the upper-limb bones but hides both hands and the lower-limb
			// bones.
			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);
			tmpParent = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj = tmpParent.transform.Find ("Hand L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Hand R").gameObject;
			TmpObj.SetActive (false);

			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;
			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;

			campos = Camera.main.transform.position;
			Debug.Log ("shoulder muscle");
			Debug.Log (campos);

			CenterPos = TmpObj.transform.position;
			// The shoulder target is lowered to a third of its height, and the camera moves in
			// only 1.7 units.
			CenterPos.y = CenterPos.y/3;
			Debug.Log ("shoulder center");
			Debug.Log (CenterPos);
			campos.x = campos.x + CenterPos.x;
			campos.y = campos.y - CenterPos.y;
			campos.z = campos.z + 1.7f;
			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);
		} else if (id == 4) {
			approot.ResetObject ();
			LoadId = 4;
			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Hip").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);


			TmpObj = TmpRoot.transform.Find ("Thorax").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Tongue").gameObject;
			TmpObj.SetActive (false);


			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);

			// Left arm muscles are hidden; "Arm R" stays visible and its position becomes the
			// camera target.
			tmpParent = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj = tmpParent.transform.Find ("Arm L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Arm R").gameObject;

			campos = Camera.main.transform.position;
			Debug.Log ("arm R muscle");
			// The target position is read before the skeleton branch below reuses TmpObj for other
			// objects.
			CenterPos = TmpObj.transform.position;
			Debug.Log ("Arm R center");
			Debug.Log (CenterPos);

			// The arm view hides the whole axial skeleton, the lower limb and the left arm bones,
			// leaving the right arm bones.
			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			TmpObj = TmpRoot.transform.Find ("Axial").gameObject;
			TmpObj.SetActive (false);
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);
			tmpParent = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj = tmpParent.transform.Find("Hand L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Humerus L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Radius L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Ulna L").gameObject;
			TmpObj.SetActive (false);

			// TmpRoot is repointed to Appendicular so that the "Pelvic girdle" lookup below
			// resolves under it rather than under Skeletal.
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpRoot = tmpParent;
			tmpParent = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj = tmpParent.transform.Find("Clavicle L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Scapula L").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Pelvic girdle").gameObject;
			TmpObj.SetActive (false);


			// The arm target is raised by 0.2 before it sets the camera offset.
			CenterPos.y = CenterPos.y+0.2f;
			campos.x = campos.x + CenterPos.x;
			campos.y = campos.y - CenterPos.y;
			campos.z = campos.z + 1.7f;
			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);
		} else if (id == 5) {
			approot.ResetObject ();
			LoadId = 5;

			approot.ResetObject ();
			LoadId = 4;
			// This branch hides the same groups as the arm view; only the target and camera
			// offsets at the end differ.
			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Hip").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);


			TmpObj = TmpRoot.transform.Find ("Thorax").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Tongue").gameObject;
			TmpObj.SetActive (false);


			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);

			tmpParent = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj = tmpParent.transform.Find ("Arm L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Arm R").gameObject;

			campos = Camera.main.transform.position;
			Debug.Log ("arm R muscle");
			CenterPos = TmpObj.transform.position;
			Debug.Log ("Arm R center");
			Debug.Log (CenterPos);

			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			TmpObj = TmpRoot.transform.Find ("Axial").gameObject;
			TmpObj.SetActive (false);
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);
			tmpParent = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj = tmpParent.transform.Find("Hand L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Humerus L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Radius L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Ulna L").gameObject;
			TmpObj.SetActive (false);

			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpRoot = tmpParent;
			tmpParent = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj = tmpParent.transform.Find("Clavicle L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Scapula L").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Pelvic girdle").gameObject;
			TmpObj.SetActive (false);

			// For example a right-arm centre of (0.3, 1.0, 0) becomes (0.25, 1.45, 0), and the
			// camera moves 3.5 forward, farther than the arm view's 1.7.
			CenterPos.x = CenterPos.x-0.05f;
			CenterPos.y = CenterPos.y+0.45f;
			campos.x = campos.x + CenterPos.x;
			campos.y = campos.y - CenterPos.y;
			campos.z = campos.z + 3.5f;



			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);
		} else if (id == 6) {
			approot.ResetObject ();
			LoadId = 6;



			// The back view keeps the Back muscles and hides the other muscle groups and the limb
			// bones.
			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Hip").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Thorax").gameObject;
			TmpObj.SetActive (false);

			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = tmpParent.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);


			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;
			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			campos = Camera.main.transform.position;

			// spin the whole object
			CenterPos = TmpObj.transform.position;
			// The camera x is left unchanged here, unlike the front views; only y is nudged up
			// 0.05 and z moved 1.7 forward.
			CenterPos.y = CenterPos.y/3;
			campos.y = campos.y+0.05f;
			campos.z = campos.z +1.7f;
			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);
			// Rotate is relative, so it adds 180 degrees about the up axis to whatever orientation
			// MoveObject has after ResetObject, turning the back toward the camera.
			approot.mTransform.MoveObject.Rotate (Vector3.up*180);
		} else if (id == 7) {
			approot.ResetObject ();
			LoadId = 7;

			// The hip view keeps the Abdomen and Hip muscles and hides the skull and nose bones
			// along with the upper-limb bones.
			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Tongue").gameObject;
			TmpObj.SetActive (false);


			TmpObj = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Thorax").gameObject;
			TmpObj.SetActive (false);

			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);
			// TmpRoot now points at Axial, so the next two lookups search under it.
			TmpRoot = TmpRoot.transform.Find ("Axial").gameObject;
			TmpObj =  TmpRoot.transform.Find ("Skull").gameObject;
			TmpObj.SetActive (false);
			TmpObj =  TmpRoot.transform.Find ("nose_bone").gameObject;
			TmpObj.SetActive (false);

			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;
			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			campos = Camera.main.transform.position;


			CenterPos = TmpObj.transform.position;
			// The abdomen centre raised by 0.5 is the target; the model is turned 180 degrees as
			// in the back view.
			CenterPos.y = CenterPos.y+0.5f;
			Debug.Log ("hip center");
			Debug.Log (CenterPos);
			campos.y = campos.y-0.15f;
			campos.z = campos.z +1.7f;
			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);
			approot.mTransform.MoveObject.Rotate (Vector3.up*180);  
		}else if (id == 8) {
			approot.ResetObject ();
			LoadId = 8;

			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Hip").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Thorax").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Tongue").gameObject;
			TmpObj.SetActive (false);


			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);

			// The leg view keeps only the right leg muscles; "Lower leg R" supplies the target
			// position.
			tmpParent = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj = tmpParent.transform.Find ("Upper leg L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Lower leg L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Foot L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Foot R").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Lower leg R").gameObject;

			campos = Camera.main.transform.position;
			Debug.Log ("leg R muscle");
			CenterPos = TmpObj.transform.position;
			Debug.Log ("leg R center");
			Debug.Log (CenterPos);




			// The matching left leg bones, the knee ligament, the upper limb, shoulder girdle,
			// skull and nose bone are hidden on the skeleton side.
			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);
			tmpParent = tmpParent.transform.Find ("Lower limb").gameObject;
			TmpObj = tmpParent.transform.Find("Foot L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Femur L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Fibula L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Tibia L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Patella L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Knee lig.").gameObject;
			TmpObj.SetActive (false);

			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj =  tmpParent.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);
			TmpRoot = TmpRoot.transform.Find ("Axial").gameObject;
			TmpObj =  TmpRoot.transform.Find ("Skull").gameObject;
			TmpObj.SetActive (false);
			TmpObj =  TmpRoot.transform.Find ("nose_bone").gameObject;
			TmpObj.SetActive (false);

			// The target y is negated and scaled to two thirds: 0.6 becomes -0.4, so subtracting
			// it raises the camera by 0.4; z is left as it was.
			CenterPos.y = -CenterPos.y*2/3;
			campos.x = campos.x + CenterPos.x;
			campos.y = campos.y - CenterPos.y;
			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);
		} else if (id == 9) {
			// The foot view hides both upper legs, the left lower leg and both patellae, keeping
			// the right lower leg and foot.
			LoadId = 9;
			approot.ResetObject ();
			TmpRoot = approot.mGORoot.transform.Find ("Muscular").gameObject;

			TmpObj = TmpRoot.transform.Find ("Abdomen").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Back").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Hip").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Neck").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Head").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Thorax").gameObject;
			TmpObj.SetActive (false);

			TmpObj = TmpRoot.transform.Find ("Tongue").gameObject;
			TmpObj.SetActive (false);


			TmpObj = TmpRoot.transform.Find ("Shoulder girdle").gameObject;
			TmpObj.SetActive (false);

			tmpParent = TmpRoot.transform.Find ("Lower limb").gameObject;
			TmpObj = tmpParent.transform.Find ("Upper leg L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Lower leg L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Foot L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Upper leg R").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find ("Lower leg R").gameObject;

			campos = Camera.main.transform.position;
			Debug.Log ("leg R muscle");
			CenterPos = TmpObj.transform.position;


			TmpRoot = approot.mGORoot.transform.Find ("Skeletal").gameObject;
			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj = tmpParent.transform.Find ("Upper limb").gameObject;
			TmpObj.SetActive (false);

			TmpObj = tmpParent.transform.Find ("Pelvic girdle").gameObject;
			TmpObj.SetActive (false);

			tmpParent = tmpParent.transform.Find ("Lower limb").gameObject;
			TmpObj = tmpParent.transform.Find("Foot L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Femur L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Fibula L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Tibia L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Patella L").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Patella R").gameObject;
			TmpObj.SetActive (false);
			TmpObj = tmpParent.transform.Find("Knee lig.").gameObject;
			TmpObj.SetActive (false);

			tmpParent = TmpRoot.transform.Find ("Appendicular").gameObject;
			TmpObj =  tmpParent.transform.Find ("Shoulder girdle").gameObject;


			TmpObj.SetActive (false);

			// The whole axial skeleton is hidden, leaving only the right leg bones.
			TmpObj =  TmpRoot.transform.Find ("Axial").gameObject;
			TmpObj.SetActive (false);

			// Negating the target y flips the camera offset: a centre y of 0.4 becomes -0.4, and
			// the camera y rises by 0.4 - 0.1 = 0.3.
			CenterPos.y = -CenterPos.y;
			Debug.Log ("leg R center");
			Debug.Log (CenterPos);

			campos.x = campos.x + CenterPos.x;
			campos.y = campos.y - (CenterPos.y+0.1f);
			campos.z = campos.z + 3.0f;
			approot.mTransform.SetCameraPosRot (campos.x, campos.y, campos.z, CenterPos);

			// Turns the model 60 degrees the other way about the up axis so the right foot is seen
			// at an angle.
			approot.mTransform.MoveObject.Rotate (-Vector3.up*60);
		} else if (id == 10) {
			// Opening the picker hides the menu; LoadId 10 matches no branch in Update, so no
			// loading flag is touched.
			mshowLangBox = true;
			MenuCanvas.SetActive(false);
			LoadId = 10;
		}else if (id == 11) {
			// The quiz starts from a reset model; the quiz itself is run by approot.QuizSelection.
			approot.ResetObject ();
			approot.QuizSelection ();


		}  
	}

	/// <summary>
	/// Resets the model, hides the whole skeleton and shows the mGORoot child named "ear".
	/// </summary>
	private void SetEarSystem()
	{
		approot.ResetObject ();
		GameObject SSkeleton = approot.mGORoot.transform.Find ("Skeletal").gameObject;
		SSkeleton.SetActive(false);
		GameObject HeadObj = approot.mGORoot.transform.Find ("ear").gameObject;
		HeadObj.SetActive(true);
	}

	/// <summary>
	/// Reads a Resources text file with CRLF line breaks: "SCENE_SETTING", three rotation values,
	/// three camera position values, one line that is skipped, "SystemLoaded", a name list ended by
	/// END, then blocks of a root child name and visible object names each ended by END, and
	/// optionally a TRANS block.
	/// </summary>
	private void LoadData(string filename, int sceneID)
	{
		int i, count;
		GameObject SrcRootObj;
		Vector3 campos;
		bool loadsys = false;

		approot.ResetObject ();


		double dv1,dv2,dv3;
		string [] SgData = null;

		// Resources.Load returns null for a missing file, and reading .text then throws.
		TextAsset textAssetData = Resources.Load (filename) as TextAsset;
		string sgdata1 = textAssetData.text;

		// Only "\r\n" splits lines; a file with bare LF endings stays one string and fails the
		// header check below.
		string[] _rowDataStrings= new string[]{ "\r\n" };
		SgData = sgdata1.Split(_rowDataStrings,System.StringSplitOptions.None);

		i = 0;
		// A wrong header returns after ResetObject, so the model stays in its reset state.
		if (SgData [i] != "SCENE_SETTING") {
			return;
		}

		count = SgData.Length;

		i++;
		// double.Parse follows the current culture's number format.
		dv1 = double.Parse (SgData [i]);
		i++;
		dv2 = double.Parse (SgData [i]);
		i++;
		dv3 = double.Parse (SgData [i]);
		approot.mTransform.SetRotation (dv1,dv2,dv3);

		i++;
		dv1 = double.Parse (SgData [i]);
		i++;
		dv2 = double.Parse (SgData [i]);
		i++;
		dv3 = double.Parse (SgData [i]);

		campos.x = 0.0f;
		campos.y = 0.0f;
		campos.z = 0.0f;
		// The camera is placed at the three parsed values and aimed at the origin.
		approot.mTransform.SetCameraPosRot (dv1,dv2,dv3,campos);

		// The line between the camera values and the "SystemLoaded" marker is skipped without
		// being read.
		i++;
		i++;
		if (SgData [i] != "SystemLoaded") {
			return;
		}

		// load detail system
		while (true) {
			// The names up to END are passed over without being read; the file must contain END
			// here, because this loop has no bounds check.
			i++;
			if (SgData [i] == "END") {
				break;
			}
		}

		while (true) {
			i++;
			if (i >= (count - 1)) {
				break;
			}

			if (SgData [i] == "TRANS") {
				break;
			}

			// Each block begins with the name of a direct child of mGORoot whose renderers are
			// filtered by the list that follows.
			SrcRootObj = approot.mGORoot.transform.Find (SgData [i]).gameObject;
			// The step covers the names and their END, so i lands on END and the next i++ reaches
			// the next block name; for example a block at i with two names returns 3.
			int step = LoadVisibleObj (SgData, i, SrcRootObj);
			i = i + step;
			if (i >= count) {
				break;
			}
		}

		// Running out of lines before TRANS means there is no transparency block to apply.
		if (i >= count-1) {
			return;
		}

		// load transparent object
		if (SgData [i] == "TRANS") {
			LoadTransObj (SgData, i);
		}

	}

	/// <summary>
	/// Collects the names after index which up to END, hides every active renderer under parentObj
	/// whose name is not in that list, and returns how many lines it consumed, END included.
	/// </summary>
	private int LoadVisibleObj(string [] srdata, int which, GameObject parentObj)
	{
		int retValue = 0;
		int i, j, _icout, count;
		bool found = false;
		List<string> objectnames = null;

		i = which;
		count = srdata.Length;

		objectnames = new List<string> ();

		while (true) {
			i++;
			retValue++;

			// Reaching the last line without END returns 10000, which pushes the caller's index
			// past the end and stops its loop.
			if (i >= (count - 1)) {
				retValue = 10000;
				break;
			}

			if (srdata [i] == "END") {
				break;
			}

			objectnames.Add (srdata [i]);
		}

		_icout = objectnames.Count;

		// check if the object in the name list
		Transform[] children =parentObj.GetComponentsInChildren<Transform>();  
		// GetComponentsInChildren includes parentObj itself and, by default, only active objects,
		// so anything already hidden is passed over.
		foreach(Transform t in children)  
		{  
			// Only objects with a Renderer are filtered; grouping objects without one stay active,
			// so their visible children still show.
			if (t.gameObject.GetComponent<Renderer>() != null) {
	
				found = false;
				for (j = 0; j < _icout; j++) {


					if (t.gameObject.name == objectnames [j]) {
						found = true;
						break;
					}
						
				}

				// deactive this object
				if (found == false) {  
					// Names match exactly and case-sensitively, so any spelling difference in the
					// file hides that object.
					t.gameObject.SetActive (false);  
				}

					
			}
	
		}     
			

		return retValue;
	}

	/// <summary>
	/// Collects the names after the TRANS line up to END or the last line, and gives every matching
	/// active renderer anywhere under mGORoot the AppRoot transparency material.
	/// </summary>
	private void LoadTransObj(string [] srdata, int which)
	{
  
		int i, j, _icout, count;
		bool found = false;
		List<string> objectnames = null;

		i = which;
		count = srdata.Length;

		objectnames = new List<string> ();

		while (true) {
			i++;

			if (i >= (count - 1)) {
				break;
			}

			if (srdata [i] == "END") {
				break;
			}

			objectnames.Add (srdata [i]);
		}

		_icout = objectnames.Count;


		// check all object
		Transform[] children =approot.mGORoot.GetComponentsInChildren<Transform>();  
		foreach(Transform t in children)  
		{  
			if (t.gameObject.GetComponent<Renderer>() != null) {

				found = false;
				for (j = 0; j < _icout; j++) {


					if (t.gameObject.name == objectnames [j]) {
						found = true;
						break;
					}

				}

				// make this object transparent
				if (found == true) {  
					// The object and its current material are added to parallel lists at the same
					// index, so AppRoot can pair them to put the material back.
					approot.TransObjArr.Add(t.gameObject);
					// Reading Renderer.material hands back this renderer's own material instance,
					// which is what gets stored.
					approot.TransMatArr.Add (t.gameObject.GetComponent<Renderer> ().material);
					t.gameObject.GetComponent<Renderer> ().material = approot.Transparency;
				}   
				 
			}

		}     
	}

	/// <summary>
	/// Sets the twelve button labels in button order for French, Spanish or German; any other
	/// language value falls back to the English labels.
	/// </summary>
	private void SetIconText()
	{
		if (approot.mLang == (int)LANG.FR) {
			txt1.text = "vue d'ensemble";     
			txt2.text = "tête";   
			txt3.text = "cou";   
			txt4.text = "Épaule";      
			txt5.text = "bras";   
			txt6.text = "main";   
			txt7.text = "Dos";   
			txt8.text = "Hanche";   
			txt9.text = "jambe";   
			txt10.text = "pied"; 
			txt11.text = "langues";
			txt12.text = "quiz";
		} else if (approot.mLang == (int)LANG.SP) {
			txt1.text = "visión general";     
			txt2.text = "cabeza";   
			txt3.text = "cuello";   
			txt4.text = "Hombro";      
			txt5.text = "brazo";   
			txt6.text = "mano";   
			txt7.text = "Espalda";   
			txt8.text = "cadera";   
			txt9.text = "pierna";   
			txt10.text = "pie"; 
			txt11.text = "Idiomas";
			txt12.text = "examen";
		} else if (approot.mLang == (int)LANG.DE) {
			txt1.text = "Überblick";     
			txt2.text = "Kopf";   
			txt3.text = "Hals";   
			txt4.text = "Schulter";      
			txt5.text = "Arm";   
			txt6.text = "Hand";   
			txt7.text = "Rücken";   
			txt8.text = "Hüfte";   
			txt9.text = "Bein";   
			txt10.text = "Fuß";  
			txt11.text = "Sprachen";
			txt12.text = "Prüfung";
		} else {
			txt1.text = "Overview";     
			txt2.text = "Head";   
			txt3.text = "Neck";   
			txt4.text = "Shoulder";      
			txt5.text = "Arm";   
			txt6.text = "Hand";   
			txt7.text = "Back";   
			txt8.text = "Hip";   
			txt9.text = "Leg";   
			txt10.text = "Foot"; 
			txt11.text = "Languages";
			txt12.text = "Quiz";
		}

	}
}
