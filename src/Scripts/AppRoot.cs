/*
 * Drives an interactive anatomy viewer under a root object named "Anatomy". It rotates and zooms
 * the model through a TransformObject, selects parts by touch raycasts, highlights, fades or hides
 * them, and draws every screen control with Unity's immediate-mode GUI in OnGUI and DoMyWindow.
 * Selection state is shared across methods: a single pick lives in mSelectedObject with its
 * original materials in oldMats, and a picked group lives in mSelectedObjectArray with its
 * originals in the parallel MatArray; faded parts live in the parallel lists TransObjArr and
 * TransMatArr. Start must run before the GUI, because it creates the helper objects, data tables,
 * icons and lists that everything else reads. Saved views are plain text files in the persistent
 * data folder: an index of slot names plus one file per slot listing visible and faded part names.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Object=UnityEngine.Object;

/// <summary>
/// Unity calls Start once, Update each frame and OnGUI one or more times per frame. The inspector
/// fields (mainUIObj, MenuCanvas, ActionCanvas, MovieUI, HighlightedMat) must be assigned in the
/// scene, since Start and the exit and action buttons use them without checks.
/// </summary>
public class AppRoot : MonoBehaviour {

	/// <summary>
	/// Material swapped onto selected parts that are not faded; selected faded parts get
	/// TransSelectMat instead.
	/// </summary>
	public Material HighlightedMat = default(Material);
	public GameObject mainUIObj;
	public GameObject MenuCanvas;
	public GameObject ActionCanvas;
	public GameObject MovieUI;
	/// <summary>
	/// mObjName is the centre label of the top bar and, during a quiz, the name the player must
	/// find; mObjUpName1 and mObjUpName2 hold the parent and grandparent names of the last pick.
	/// </summary>
	private string mObjName = "Name is here!";
	private string mObjUpName1 = "Up name one";
	private string mObjUpName2 = "Up name two";
	/// <summary>
	/// mdetail and mBoxTitle are the body and heading of the half-screen window; DisplayInfo,
	/// TranslateName and each window mode overwrite them.
	/// </summary>
	private string mdetail = "Please select an object first!";
	private string mBoxTitle = "Title" ;
	/// <summary>
	/// One scroll offset is shared by whichever window mode is open; the translate and info methods
	/// reset it to zero so new text starts at the top.
	/// </summary>
	private Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// Action text for the picked muscle; the sentinel "Not Available" hides the action button, so
	/// GetActionNames resets it before each lookup.
	/// </summary>
	private string mActionStr = "Not Available";
	/// <summary>
	/// Content height of the current scroll view, recomputed by the active window mode on every
	/// pass.
	/// </summary>
	private float mInfoHeight = 1.0f;
	/// <summary>
	/// mLoadIndex is -1 when no progressive load is running; otherwise it counts GUI passes from 0
	/// up past mMaxIndex*10, and the loaders act on every tenth count.
	/// </summary>
	public int mLoadIndex = -1;
	public int mMaxIndex = -1;
	public bool mGender = true;
	/// <summary>
	/// Selects which progressive load block in the settings window runs: 1 is the muscles, values
	/// above 1 the other systems, and -1 stops both.
	/// </summary>
	public int whichSystem = 1;

	/// <summary>
	/// TransSelectMat marks a selected part that is faded, Transparency is what a faded part shows
	/// once deselected, and RedMat marks a wrong quiz pick; all three are loaded from Resources in
	/// Start.
	/// </summary>
	private Material TransSelectMat = null;
	public Material Transparency = null;
	private Material RedMat = null;

	/// <summary>
	/// oldMats holds the original material array of the single selection so it can be put back;
	/// MatArray holds one original material per entry of mSelectedObjectArray, index for index.
	/// </summary>
	private Material [] oldMats = null;
	private Material [] MatArray = null;

	public TransformObject mTransform = null;
	private Translate mTranslate = null ;

	private BoneData boneinfo = null;
	private MuscleData muscleinfo = null;
	private OrganData organinfo = null;
	private SearchData searchinfo = null;
	private QuizData quizinfo = null;
	private LangData langinfo = null;

	/// <summary>
	/// Root of the model, found by name in Start; every system group (Skeletal, Muscular,
	/// Circulatory and so on) is looked up as a direct child of it with transform.Find.
	/// </summary>
	public GameObject mGORoot= default(GameObject);
	private const string cGONameRoot = "Anatomy";

	private Quaternion originalRotation;

	/// <summary>
	/// A single pick and a group pick are kept apart: choosing a group clears the single pick, and
	/// picking a new single part restores and drops the group.
	/// </summary>
	private GameObject mSelectedObject = null;
	private GameObject [] mSelectedObjectArray = null;

	/// <summary>
	/// Flags for the three top-bar buttons; picks made during a quiz leave them alone so the target
	/// name stays on screen.
	/// </summary>
	private bool mShowName = false;
	private bool mShowUpName1 = false;
	private bool mShowUpName2 = false;
	
	/// <summary>
	/// mShowBox opens the half-screen window and mInfoMode chooses its content: 0 info, 1 quiz
	/// setup, 2 settings and load/save, 3 search, 5 help, 6 language; MuscleAction sets 4 with the
	/// window closed.
	/// </summary>
	public bool mShowBox = false;
	public int mInfoMode = -1;

	/// <summary>
	/// Screen position where the latest touch began, in bottom-left-origin pixels; Update reads it
	/// both to split scrolling from rotating and to measure how far a tap moved.
	/// </summary>
	private Vector2 PrevPt = default(Vector2);
	/// <summary>
	/// Which systems count as loaded; SaveData writes sections only for these, and SelectByName
	/// starts a progressive load for one that is off.
	/// </summary>
	public bool mMuscleSystemLoad = false;
	public bool mCirSystemLoad = false;
	public bool mDigSystemLoad = false;
	public bool mNevSystemLoad = false;
	public bool mResSystemLoad = false;
	public bool mUroSystemLoad = false;
	/// <summary>
	/// Initial search text; the search runs only once the text has three or more characters.
	/// </summary>
	private string searchText = "sem";
	/// <summary>
	/// Selected save slot, -1 for none; SaveData and LoadData return at once while it is -1.
	/// </summary>
	private int ViewSelectedID = -1;
	private string FileNameText = string.Empty;
	private int SearchSelectedID = -1;

	private Texture2D mUnCheckedIcon = null;
	private Texture2D mCheckedIcon = null;
	private Texture2D mHelpTouchIcon = null;
	private Texture2D mEnglishIcon = null;
	private Texture2D mFrenchIcon = null;
	private Texture2D mSpanishIcon = null;
	private Texture2D mGermanIcon = null;
	private Texture2D mSearchIcon = null;
	private Texture2D mActionIcon = null;
	private Texture2D mOptionIcon = null;
	private Texture2D mInfoIcon = null;
	private Texture2D mQuizIcon = null;
	private Texture2D mBackIcon = null;
	private Texture2D mSolidIcon = null;
	private Texture2D mTransHalfIcon = null;
	private Texture2D mTransIcon = null;
	private Texture2D mExitIcon = null;
	private Texture2D mHelpIcon = null;
	private Texture2D mSoundIcon = null;
	private Texture2D mCloseIcon = null;
	private Texture2D mFontInIcon = null;
	private Texture2D mFontDeIcon = null;
	private Texture2D texBack = null;
	private Texture2D texFront = null;
	private Texture2D TransBoxTex = null;

	private bool mMuscleLoaded = false;

	/// <summary>
	/// Parallel lists filled by SearchFunc: a result name and its category tag share an index.
	/// </summary>
	private List <string> searchResults = null;
	private List <string> searchType = null;
	/// <summary>
	/// Parallel lists of faded parts and their original materials; an entry's index must match in
	/// both, so every add and remove touches both lists together.
	/// </summary>
	public List <GameObject> TransObjArr = null;
	public List <Material> TransMatArr = null;

	private int numofSlots = 10;
	private string [] saveNames = null;
	private string saveDir = null;
	/// <summary>
	/// Queue of systems still to load; the Load button works only while it is empty, and the
	/// progressive loaders remove its head when a load finishes.
	/// </summary>
	public List <int> LoadSystemIDs = null;
	private bool GenderSwapped = false;

	// quiz variables
	private bool QuizMode = false;
	/// <summary>
	/// QuizStep is true while the player is still picking for the current name and false once Done
	/// has scored it; QuizBoxInfo shows the instruction box and QuizResultBox the final score.
	/// </summary>
	private bool QuizStep = false;
	private bool QuizBoxInfo = false;
	private bool QuizResultBox = false;
	/// <summary>
	/// QuizCount is the zero-based index of the current name in QuizNames, QuizCorrCount the number
	/// scored correct, and QuizNum the total number of names.
	/// </summary>
	private int QuizCount = 0;
	private int QuizCorrCount = 0;
	private int QuizNum = 0;
	private string[] QuizNames = null;
	/// <summary>
	/// QuizSystemID indexes the quiz system list (0 Skeletal, 1 Muscular) and QuizRegionID the
	/// region list of that system; both stay -1 until chosen, and the Start button needs both.
	/// </summary>
	private int QuizSystemID = -1;
	private int QuizRegionID = -1;
	/// <summary>
	/// -1 before scoring, 1 for correct, 0 for wrong; OnGUI colours the name button from it.
	/// </summary>
	private int QuizResult = -1;
	private string ResultString = "Result";
	private string QuizFinalString = "Well Done!";

	/// <summary>
	/// System of the last pick as set by CheckSoundName or GetActionNames: 0 skeletal, 1 muscular,
	/// 2 circulatory, 3 digestive, 4 nervous, 6 respiratory, 7 urogenital, 8 ear, -1 none. The
	/// sound button reads it to choose an audio folder.
	/// </summary>
	private int mCurSysID = -1;

	// accesibility Variables
	public int mLang = (int)LANG.EN;
	/// <summary>
	/// Multiplier for the info text size, stored in PlayerPrefs under FONTZOOM.
	/// </summary>
	public float mFontZoom = 1f;
	/// <summary>
	/// While true the window's close button is not drawn; the exit button clears it.
	/// </summary>
	public bool Loading = false;


	// Use this for initialization
	public void Start () {
		// Resources.Load looks assets up by path and returns null when none matches, so these
		// names must match assets in a Resources folder.
		TransSelectMat = (Material)Resources.Load("TransSelectMat", typeof(Material));
		Transparency = (Material)Resources.Load("Transparency", typeof(Material));
		RedMat = (Material)Resources.Load("RedMat", typeof(Material));
		// The root must exist in the scene under the cGONameRoot name; the next line turns it half
		// a turn about Y before anything else reads its rotation.
		mGORoot = GameObject.Find(cGONameRoot);
		mGORoot.transform.eulerAngles = new Vector3(0, 180, 0);
		mTransform = new TransformObject();
		mTranslate = new Translate();
		boneinfo = new BoneData();
		muscleinfo = new MuscleData();
		organinfo = new OrganData();
		searchinfo = new SearchData();
		quizinfo = new QuizData();
		langinfo = new LangData();


		// The transform helper is bound to the root before originalRotation is read, so the stored
		// rotation already includes the 180 degree turn.
		mTransform.SetTransformRotateAround(mGORoot.transform);
		originalRotation = mGORoot.transform.rotation;

		mUnCheckedIcon = (Texture2D)(Resources.Load("unCheckedIcon", typeof(Texture2D)));
		mCheckedIcon = (Texture2D)(Resources.Load("CheckedIcon", typeof(Texture2D)));
		mHelpTouchIcon = (Texture2D)(Resources.Load("touchcontrols", typeof(Texture2D)));
		mEnglishIcon = (Texture2D)(Resources.Load("english", typeof(Texture2D)));
		mFrenchIcon = (Texture2D)(Resources.Load("french", typeof(Texture2D)));
		mSpanishIcon = (Texture2D)(Resources.Load("spanish", typeof(Texture2D)));
		mGermanIcon = (Texture2D)(Resources.Load("german", typeof(Texture2D)));
		mSearchIcon = (Texture2D)(Resources.Load("search", typeof(Texture2D)));
		mActionIcon = (Texture2D)(Resources.Load("action", typeof(Texture2D)));
		mOptionIcon = (Texture2D)(Resources.Load("option", typeof(Texture2D)));
		mInfoIcon = (Texture2D)(Resources.Load("info", typeof(Texture2D)));
		mQuizIcon = (Texture2D)(Resources.Load("quiz", typeof(Texture2D)));
		mBackIcon = (Texture2D)(Resources.Load("back", typeof(Texture2D)));
		mSolidIcon = (Texture2D)(Resources.Load("solid", typeof(Texture2D)));
		mTransHalfIcon = (Texture2D)(Resources.Load("transhalf", typeof(Texture2D)));
		mTransIcon = (Texture2D)(Resources.Load("trans", typeof(Texture2D)));
		mExitIcon = (Texture2D)(Resources.Load("close", typeof(Texture2D)));
		mHelpIcon = (Texture2D)(Resources.Load("help", typeof(Texture2D)));
		mSoundIcon = (Texture2D)(Resources.Load("sound", typeof(Texture2D)));
		mCloseIcon = (Texture2D)(Resources.Load("closewide", typeof(Texture2D)));
		mFontInIcon = (Texture2D)(Resources.Load("increasefont", typeof(Texture2D)));
		mFontDeIcon = (Texture2D)(Resources.Load("decreasefont", typeof(Texture2D)));

		// One-pixel textures used as flat box backgrounds: grey for the progress bar track, green
		// for its fill, and half-transparent black for the quiz boxes.
		texBack = new Texture2D(1, 1);
		texBack.SetPixel(0, 0, Color.grey);
		texBack.Apply();
		texFront = new Texture2D(1, 1);
		texFront.SetPixel(0, 0, Color.green);
		texFront.Apply();
		TransBoxTex = new Texture2D(1,1);
		TransBoxTex.SetPixel(0, 0, new Color(0, 0, 0, 0.5f));
		TransBoxTex.Apply();

		searchResults = new List<string>();
		searchType = new List<string>();
		TransObjArr = new List<GameObject>();
		TransMatArr = new List<Material>();

		LoadSystemIDs = new List<int>();
		GenderSwapped =false;
		mMuscleSystemLoad = true;
		FileNameText = string.Empty;

		// Slot names default to empty0 through empty9; SaveData treats a slot still carrying its
		// emptyN name as never saved and renames it slotN.
		numofSlots = 10;
		saveNames = new string[numofSlots];
		for(int i=0;i<numofSlots;i++)
		{
		
			string namei = "empty" + i;
			saveNames[i] = namei;
		}

		string filename = "empty";
		saveDir = Application.persistentDataPath;
		
		// index.dat holds one slot name per line in slot order; each line read replaces the
		// default name at the same index.
		FileInfo finfo = new FileInfo(saveDir + "//" + "index.dat");
		if (finfo.Exists)
		{
			StreamReader sr = new StreamReader(saveDir + "//" + "index.dat");

			int ii = 0;
			while((filename = sr.ReadLine())!=null)
			{
				saveNames[ii] = filename;
				ii++;
			}
			sr.Close();
		}

		// Language and font zoom persist between runs; language 0 is used when none was stored,
		// and mLang later indexes every langinfo string array.
		mLang = PlayerPrefs.GetInt("LANGUAGE", 0);
		mFontZoom = PlayerPrefs.GetFloat("FONTZOOM", 1.0f);

		// The main UI and the action canvas start hidden; the exit button in OnGUI later turns
		// MenuCanvas on and mainUIObj off again.
		mainUIObj.SetActive(false);

		ActionCanvas.SetActive (false);
	}

	/// <summary>
	/// Assigning a part selects it, or deselects it when it is already the selection, and swaps
	/// materials to show the highlight. The value must be a live object with a parent and a
	/// grandparent, because its name and both ancestors are read before any check. The raycast
	/// pickers use this setter; SetSearchObject and ClearQuizObjects write the field directly and
	/// so skip the material swap.
	/// </summary>
	public GameObject SelectedObject
	{
	get { return mSelectedObject; }
	set { GameObject oldSelected = mSelectedObject; mSelectedObject = value;

		if(!QuizMode)
		{
			// Outside a quiz the centre label takes the part name, translated when the language is
			// not English; during a quiz it keeps showing the name the player is looking for.
			if(mLang == (int)LANG.EN) mObjName = mSelectedObject.name;
			else mObjName = TranslateName();
		}
		// Refreshes an open English info window for the new pick; for other languages
		// TranslateName has already set the title and text.
		if(mShowBox && mInfoMode == 0 && mLang == (int)LANG.EN) DisplayInfo();

		if(!QuizMode)
		{
			mShowName = true;
		}

		int i, k;

		// Parent and grandparent names feed the two left buttons of the top bar, which select
		// those groups.
		GameObject mSelectedObjectUp = mSelectedObject.transform.parent.gameObject;
		
		mObjUpName1 = mSelectedObjectUp.name;
		if(!QuizMode)
		{
			mShowUpName1 = true;
		}
		GameObject mSelectedObjectUp2 = mSelectedObjectUp.transform.parent.gameObject;
		
		mObjUpName2 = mSelectedObjectUp2.name;
		if(!QuizMode)
		{
			mShowUpName2 = true;
		}
		
		// Tapping the selected part again restores its saved materials and clears the selection.
		if ( oldSelected == mSelectedObject ) {
			mSelectedObject.GetComponent<Renderer>().materials = oldMats;
			mSelectedObject = null;	
			return;
		}
		// oldMats still holds the previous pick's materials at this point, so they must be put
		// back before oldMats is overwritten below.
		if ( oldSelected != null ) {
			oldSelected.GetComponent<Renderer>().materials = oldMats;
		}
		int iii = 0;
		// A group selection is restored material by material from MatArray and then dropped, so a
		// group and a single pick are never highlighted together.
		if(mSelectedObjectArray != null)
		{
				foreach (GameObject e in mSelectedObjectArray)
				{
					e.GetComponent<Renderer>().material = MatArray[iii];
					iii++;
				}
				mSelectedObjectArray = null;
		}

		if ( mSelectedObject != null ) {
			// Renderer.materials returns a new array on each read, so cachedMat can be overwritten
			// while oldMats keeps the originals.
			Material[] cachedMat = mSelectedObject.GetComponent<Renderer>().materials; 
			oldMats = mSelectedObject.GetComponent<Renderer>().materials;

			// Holding Right Control hides the tapped part instead of highlighting it; the part
			// still becomes the selection.
			if(Input.GetKey(KeyCode.RightControl))
			{
					mSelectedObject.SetActive(false);
			}else{


					// Faded parts are matched by name against TransObjArr and get TransSelectMat
					// in every slot so the highlight stays see-through; all other parts get
					// HighlightedMat.
					int stNum = TransObjArr.Count;
					bool isTrans = false;
					for(k=0;k<stNum;k++)
					{
						if(mSelectedObject.name == TransObjArr[k].name)
						{
										isTrans = true;
										break;
						}
					}	
					if(isTrans)
					{
						for(i=0;i<cachedMat.Length;i++)
						{
							cachedMat[i] = TransSelectMat;
	
						}
					}else{
						for(i=0;i<cachedMat.Length;i++)
						{
							cachedMat[i] = HighlightedMat;
	
						}
					}
			}
			mSelectedObject.GetComponent<Renderer>().materials = cachedMat;
		}
		
	}
	}

	/// <summary>
	/// Returns the translated title for the current pick. As side effects it sets the window title
	/// and body from the two-element array the translator returns (title first, detail second) and
	/// scrolls the window back to the top.
	/// </summary>
	private string TranslateName()
	{
		scrollPosition = Vector2.zero;

		string[] namedecs  = mTranslate.TranslateName(mSelectedObject, mLang);
		mBoxTitle = namedecs[0];
		mdetail = namedecs[1];

		return mBoxTitle;
	}


	/// <summary>
	/// Translates a quiz target name for the current quiz system and language; the result also
	/// becomes the window title.
	/// </summary>
	private string TranslateQuizName(string testName)
	{
		scrollPosition = Vector2.zero;
		string nameQuiz = mTranslate.TranslateQuizName(testName, QuizSystemID, mLang);

		mBoxTitle = nameQuiz;
		return mBoxTitle;
	}
	/// <summary>
	/// Returns the lower-case audio clip name for the current pick, or "None" when nothing is
	/// picked or no table entry matches. It first climbs the parents until one carries a known
	/// system name, which sets mCurSysID, then searches the bone, muscle or organ name table of
	/// that system.
	/// </summary>
	private string CheckSoundName()
	{
		string audioname = "None";
		string myString;
		string [] mNames;
		int mIndex; 
		int mmaxNum;
		string testName = string.Empty;
		GameObject findObject = null;
		
		if(mSelectedObject == null) return audioname;
		
		testName = mSelectedObject.name;
		findObject = mSelectedObject;
		
		// mCurSysID stays -1 when no ancestor has a system name, and the final else then returns
		// "None".
		mCurSysID = -1;
		
		while(findObject.transform.parent != null)
		{
			GameObject hObject = findObject.transform.parent.gameObject;
			if(hObject.name == "Skeletal"){ mCurSysID = 0;break;}
			if(hObject.name == "Muscular") {mCurSysID = 1; break;}
			if(hObject.name == "Circulatory") {mCurSysID = 2; break;}
			if(hObject.name == "Digestive") {mCurSysID = 3; break;}
			if(hObject.name == "Nervous") {mCurSysID = 4; break;}
			if(hObject.name == "Respiratory") {mCurSysID = 6; break;}
			if(hObject.name == "Urogenital") {mCurSysID = 7; break;}
			if(hObject.name == "ear") {mCurSysID = 8; break;}
			
			findObject = hObject;
		}


		
		// Bones first try an exact match of the name with the side suffix and bracket part
		// removed, e.g. "Femur L" becomes "femur". Failing that, the first table name found
		// anywhere in the raw lower-case name is used, so table order decides between overlapping
		// names.
		if(mCurSysID == 0)
		{
			mNames = boneinfo.names;
			mIndex = -1;

			mmaxNum=mNames.Length;
			myString = getRealString(testName).ToLower();
			for (int i = 0; i < mmaxNum; i++) {
				string s = mNames[i].ToLower();
				if (myString == s) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				audioname = myString;
				return audioname;
			}


			
			for (int i = 0; i < mmaxNum; i++) {
				string s = mNames[i].ToLower();
				if (testName.ToLower().Contains(s)) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				audioname = mNames[mIndex].ToLower();
				return audioname;
			}
		}else if(mCurSysID == 1)
		{
			// Muscles match only exactly after getRealString, with no substring fallback.
			mNames = muscleinfo.names;
			mIndex = -1;
			mmaxNum=mNames.Length;
			myString = getRealString(testName).ToLower();
			for (int i = 0; i < mmaxNum; i++) {
				string s = mNames[i].ToLower();
				if (myString == s) {
					mIndex = i;
					break;
				}
			}
			
			

			if (mIndex >= 0) {
				audioname = myString;
				return audioname;
			}
		}else if( mCurSysID > 1)
		{
			// Organs try three passes: the raw lower-case name, then the cleaned name, then
			// containment. The first two passes return the cleaned name rather than the table
			// spelling.
			mNames = organinfo.names;
			mIndex = -1;
			mmaxNum=mNames.Length;
			myString = getRealString(testName).ToLower();

			for (int i = 0; i < mmaxNum; i++) {
				string s = mNames[i].ToLower();
				if (testName.ToLower() == s) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				audioname = myString;
				return audioname;
			}

			for (int i = 0; i < mmaxNum; i++) {
				string s = mNames[i].ToLower();
				if (myString == s) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				audioname = myString;
				return audioname;
			}


			// find subparts
			for (int i = 0; i < mmaxNum; i++) {
				// Containment returns the table spelling; e.g. a part named "liver lobe 2" with
				// "liver" in the table yields "liver".
				string s = mNames[i].ToLower();
				if (testName.ToLower().Contains(s)) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				audioname = mNames[mIndex].ToLower();
				return audioname;
			}
		}else{	
			return audioname;
		}

		return audioname;
	}

	// Update is called once per frame
	public void Update () {
		// Splits each single touch between the info window and the model, then treats a short
		// touch as a tap that picks a part. Touch positions use a bottom-left origin, so y below
		// Screen.height/2 is the lower half, where the window is drawn.
		float  dtx=0, dty=0;


		// Start Input Process

		if(Input.GetKey("escape"))
		{
		}

		// With the window open, drags that began in the lower half scroll it by twice the finger
		// movement; only touches that began in the upper half reach mTransform.Update to move the
		// model. PrevPt keeps its value between touches, so the split follows where the latest
		// touch started.
		if(mShowBox)
		{
			if( Input.touchCount == 1 )
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					PrevPt = Input.GetTouch(0).position;
				}
				if (Input.GetTouch(0).phase == TouchPhase.Moved) {
					if(PrevPt.y < Screen.height/2)
					{
						scrollPosition.y += Input.GetTouch(0).deltaPosition.y*2;
					}
				}else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				}
			}

			if(PrevPt.y >= Screen.height/2)
			{
				mTransform.Update();
			}


		}else{

			// With no window open, the transform helper gets the input on every frame.
			mTransform.Update();
		
		}
		
		
		// hotControl 0 means no GUI button is held, so pressing a button does not also pick the
		// part behind it.
		if(Input.touchCount == 1 && GUIUtility.hotControl == 0)
		{
			if(mShowBox)
			{
				Touch myTouch = Input.GetTouch(0);
				Vector2 evtPosition = myTouch.position;
				// Taps on the open window never select a part.
				if(evtPosition.y < Screen.height/2)
				{
					return;
				}
			}

			// After an answer is scored, a tap anywhere except the top 50 pixels shows the
			// instructions instead of picking, so the player has to press Next first.
			if(QuizMode && !QuizStep)
			{
				Touch myTouch = Input.GetTouch(0);
				Vector2 evtPosition = myTouch.position;
				if(evtPosition.y < (Screen.height -50))
				{
					QuizBoxInfo = true;
					return;
				}
			}

			
			if( Input.GetTouch(0).phase == TouchPhase.Began ) {
				PrevPt = Input.GetTouch(0).position;
			}
			// finger up
			if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				
				// Movement is the sum of the horizontal and vertical distances between start and
				// end. For example, 3 px right and 4 px up gives 7, which is under 10 and counts
				// as a tap; a 15 px drag does not select and only moves the model.
				dtx = PrevPt.x - Input.GetTouch(0).position.x;
				dty = PrevPt.y - Input.GetTouch(0).position.y;
				
				var temp = Mathf.Abs(dtx) + Mathf.Abs(dty);
				if ( temp < 10 ) 
				{
					SelectObjectByTouchPos();
				}
				
			}
			
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
			}
		}


		// End Input Process
		
	}
	
	/// <summary>
	/// Draws the whole overlay on every GUI pass: the top-bar names, icon columns on both sides,
	/// the language, exit and help buttons, the optional half-screen window, and the quiz controls.
	/// Sizes come from four tiers, chosen by testing width or height against 2000, 1400 and 850
	/// pixels.
	/// </summary>
	public void OnGUI() {
		int btnwidth=20, btnheight=20;
		int infobox_width = 100;
		int mybox_height = 250;
		GUIStyle quizButtonStyle = new GUIStyle( GUI.skin.button);
		

		if(Screen.width > 2000  || Screen.height > 2000)
		{
			quizButtonStyle.fontSize = 60;
		}else if (Screen.width > 1400 || Screen.height > 1400) {
			quizButtonStyle.fontSize = 45;
		} else if (Screen.width > 850 || Screen.height > 850) {
			quizButtonStyle.fontSize = 30;
		} else {
			quizButtonStyle.fontSize = 20;
		}
		

		// For example, a 1080 by 1920 screen is over 1400 but not over 2000, so the name buttons
		// are 240 by 80 pixels and btnwidth is 150.
		GUIStyle lineStyle = new GUIStyle( GUI.skin.button);
		if(Screen.width > 2000  || Screen.height > 2000)
		{
				infobox_width = 350;
				mybox_height = 120;
				btnheight = 120;
				lineStyle.fontSize = 40;
				btnwidth = 220;
		} else if (Screen.width > 1400 || Screen.height > 1400) {
			infobox_width = 240;
			mybox_height = 80;
			btnheight = 80;
			lineStyle.fontSize = 30;
			btnwidth = 150;
		} else if (Screen.width > 850 || Screen.height > 850) {
			infobox_width = 140;
			mybox_height = 50;
			btnheight = 50;
			lineStyle.fontSize = 20;
			btnwidth = 100;
		} else {
			infobox_width = 140;
			mybox_height = 50;
			btnheight = 50;
			lineStyle.fontSize = 15;
			btnwidth = 70;
		}
		
		// The top bar runs left to right: grandparent group, parent group, then the part name
		// across the remaining width; the first two buttons select those groups.
		if (mShowUpName2) {
			if (GUI.Button(new Rect(0, 0, infobox_width, mybox_height), mObjUpName2, lineStyle)) {
				SelectUpObjTwo();
			}
		}
		
		if (mShowUpName1) { 
			if (GUI.Button(new Rect(infobox_width, 0, infobox_width, mybox_height), mObjUpName1, lineStyle)) {
				SelectUpObjOne();
			}
		}
		
		if (mShowName) {

			// During a quiz the name button is yellow before scoring, green for correct and red
			// for wrong; GUI.color is set back to white afterwards so later controls are
			// unaffected.
			if(QuizMode)
			{
				if(QuizResult == -1) GUI.color = Color.yellow;
				if(QuizResult == 1)
				{
					GUI.color = Color.green;
					ResultString = "Correct";
				}
				if(QuizResult == 0)
				{
					GUI.color = Color.red;
					ResultString = "Wrong";
				}
			}
			if (GUI.Button(new Rect(2*infobox_width, 0, Screen.width - 2*infobox_width, mybox_height), mObjName, lineStyle)) {
			}
			if(QuizMode)
			{
				GUI.color = Color.white;
			}
		}
		

		// Right-column icons are btnwidth*3/4 pixels square, using integer division, and are
		// stacked btnwidth apart below the top bar; e.g. btnwidth 100 gives 75 px icons at x =
		// width - 85.
		if((GUI.Button(new Rect(Screen.width - ((btnwidth*3/4)+10), mybox_height + 20, (btnwidth*3/4), (btnwidth*3/4)), mBackIcon, "label")))
		{
			ResetObject();
		}

		 
		if((GUI.Button(new Rect(Screen.width - ((btnwidth*3/4)+10), btnwidth + mybox_height + 20, (btnwidth*3/4), (btnwidth*3/4)), mSolidIcon, "label")))
		{
			ShowObject();
		}
		
		if((GUI.Button(new Rect(Screen.width - ((btnwidth*3/4)+10), 2*btnwidth + 20 + mybox_height, (btnwidth*3/4), (btnwidth*3/4)), mTransHalfIcon, "label")))
		{
			FadeObject();
		}
		
		if((GUI.Button(new Rect(Screen.width - ((btnwidth*3/4)+10), 3*btnwidth + 20 + mybox_height, (btnwidth*3/4), (btnwidth*3/4)), mTransIcon, "label")))
		{
			HideObject();
		}

		if(mLang == (int)LANG.EN && !QuizMode)
		{	
			// Sound is offered only in English outside quizzes. CheckSoundName runs first because
			// it sets mCurSysID, which chooses the Bones, Muscles or organs folder.
			if((GUI.Button(new Rect(Screen.width - ((btnwidth*3/4)+10), 4*btnwidth + 20 + mybox_height, (btnwidth*3/4), (btnwidth*3/4)), mSoundIcon, "label")))
			{
				
				string mNiceString;
				string mNiceName = CheckSoundName();
				if(mNiceName == "None"){
					mNiceString = "Audio/select object";
				}else{
					if(mCurSysID == 0)
					{
						mNiceString = "Audio/Bones/" + mNiceName;
					}else if(mCurSysID == 1)
					{
						mNiceString = "Audio/Muscles/" + mNiceName;
					}else if(mCurSysID > 1)
					{
						mNiceString = "Audio/organs/" + mNiceName;
					}else{
						mNiceString = "Audio/Bones/" + mNiceName;
					}
				}
				// The AudioSource is added on first use and reused afterwards.
				var soundSource = gameObject.GetComponent<AudioSource>();
				if(soundSource == null) soundSource = gameObject.AddComponent<AudioSource>();
				soundSource.playOnAwake = false;
				soundSource.clip = (AudioClip)Resources.Load(mNiceString);
				soundSource.volume = 1.0F;
				soundSource.Play();
			}
		}

		// for language testing
		Texture2D swapImage;
		// The flag of the current language is the button that opens the language window.
		if(mLang == (int)LANG.FR)
		{
			swapImage = mFrenchIcon;
		}else if(mLang == (int)LANG.SP)
		{
			swapImage = mSpanishIcon;
		}else if(mLang == (int)LANG.DE)
		{
			swapImage = mGermanIcon;
		}else{
			swapImage = mEnglishIcon;
		}
		if(!mShowBox)
		{
			if((GUI.Button(new Rect(Screen.width - (btnwidth*3/4)-10, Screen.height - (btnwidth*2), (btnwidth*3/4), (btnwidth*3/4)),swapImage, "label")))
				{
					mShowBox = true;
					mInfoMode = 6;
				}	
		}

		// Left column, top to bottom: search, quiz setup, settings, info and, only when the pick
		// has an action, the action button.
		if((GUI.Button(new Rect(10, mybox_height + 20, (btnwidth*3/4), (btnwidth*3/4)), mSearchIcon, "label")))
		{
			mShowBox = true;
			mInfoMode = 3;
		}

		if((GUI.Button(new Rect(10, btnwidth + mybox_height + 20, (btnwidth*3/4), (btnwidth*3/4)), mQuizIcon, "label")))
		{
			QuizSelection();
		}	


		if((GUI.Button(new Rect(10, 2 * btnwidth + 20 + mybox_height, (btnwidth*3/4), (btnwidth*3/4)), mOptionIcon, "label")))
		{
				mShowBox = true;
				mInfoMode = 2;
		}


		if((GUI.Button(new Rect(10, 3 * btnwidth + 20 + mybox_height, (btnwidth*3/4), (btnwidth*3/4)), mInfoIcon, "label")))
		{
				ShowInfo();

		}

		if(mActionStr != "Not Available")
		{
			if((GUI.Button(new Rect(10, 4 * btnwidth + 20 + mybox_height, (btnwidth*3/4), (btnwidth*3/4)), mActionIcon, "label")))
				{
						MuscleAction();
				}
		}

		// Exit returns to the menu canvas and resets the camera; both exit and help are hidden
		// during a quiz and while the window is open.
		if(!QuizMode && !mShowBox)
		{
			if((GUI.Button(new Rect(10, Screen.height - ((btnwidth*3/4)+10), (btnwidth*3/4), (btnwidth*3/4)), mExitIcon, "label")))
			{
				MenuCanvas.SetActive(true);
				mainUIObj.SetActive(false);
	      		mTransform.ResetAll();
				Loading = false;
			}
		}	
		if(!QuizMode && !mShowBox)
		{
			if((GUI.Button(new Rect(Screen.width - ((btnwidth*3/4)+10), Screen.height - ((btnwidth*3/4)+10), (btnwidth*3/4), (btnwidth*3/4)), mHelpIcon, "label")))
			{
				if(!mShowBox)
					Help();
			}	
		}
		if(mShowBox)
		{
			// The window fills the lower half of the screen; GUI.Window calls DoMyWindow to draw
			// its content.
			Rect wr = new Rect(0, Screen.height/2, Screen.width, Screen.height/2) ; 
			wr = GUI.Window (0, wr, DoMyWindow, " ");
		}

		// Quiz controls: one button advances the quiz, a box between the buttons shows progress or
		// result, and Leave ends the quiz.
		if(QuizMode)
		{
			string nextString = "Done";
			if(QuizStep)
			{
				nextString = "Done";
			}else{
				nextString = "Next";
			}
			// The label becomes Finish on the last name, whichever step the quiz is in.
			if(QuizCount == (QuizNum-1))
			{
				nextString = "Finish";
			}


			if (GUI.Button(new Rect((Screen.width/2)-(2 * btnwidth), Screen.height - btnheight, btnwidth, btnheight), nextString, quizButtonStyle)) {

				// In the picking step the button scores the current pick; in the scored step it
				// moves to the next name or, after the last, builds the final score text.
				if(QuizStep)
				{
					QuizStep = false;

					QuizResult = CheckQuizResult();


				}else{
					
					// Moving on clears the previous pick and any highlighted correct answer before
					// the next name is shown.
					if(QuizCount < (QuizNum-1))
					{
						QuizStep = true;
						QuizCount++;
						if(mLang == (int)LANG.EN)
						{
							mObjName = QuizNames[QuizCount];
						}else{
							mObjName = TranslateQuizName(QuizNames[QuizCount]);
						}	
						QuizResult = -1;
						ResultString = "Quiz " + (QuizCount + 1) + "/" + QuizNum; 
						ClearQuizObjects();
						QuizBoxInfo = false;

					}else{
							// The score ratio picks the colour and wording; e.g. 9 of 10 is 0.9
							// and shows well done in green, 7 of 10 is 0.7 and shows pass in
							// yellow, and 5 of 10 shows fail in red.
							float passPer = ((float)QuizCorrCount)/QuizNum;
							if(passPer > 0.8)
							{
								QuizFinalString = "<color=#00ff00ff>" + langinfo.welldonenames[mLang] +  "</color>" + langinfo.youscorenames[mLang] + QuizCorrCount + langinfo.outofnames[mLang] + QuizNum;
							}else if (passPer < 0.8 && passPer > 0.6)
							{
								QuizFinalString = "<color=#ffff00ff>" + langinfo.passnames[mLang] + "</color>" + langinfo.youscorenames[mLang] + QuizCorrCount + langinfo.outofnames[mLang] + QuizNum;
							}else{
								QuizFinalString = "<color=#ff0000ff>" + langinfo.failnames[mLang] + "</color>" + langinfo.youscorenames[mLang] + QuizCorrCount + langinfo.outofnames[mLang] + QuizNum;
							}
							QuizFinalString += "\n Press Leave button to leave quiz.";
						QuizResultBox = true;
						QuizBoxInfo = false;
					}


				}
			}

			GUIStyle quizBoxStyle = new GUIStyle( GUI.skin.box);
			if(Screen.width > 2000  || Screen.height > 2000)
			{
				quizBoxStyle.fontSize = 60;
			}else if (Screen.width > 1400 || Screen.height > 1400) {
					quizBoxStyle.fontSize = 45;
				} else if (Screen.width > 850 || Screen.height > 850) {
					quizBoxStyle.fontSize = 30;
				} else {
					quizBoxStyle.fontSize = 25;
				}
			quizBoxStyle.normal.textColor = Color.white;
			quizBoxStyle.alignment = TextAnchor.MiddleCenter;
			quizBoxStyle.wordWrap = true;
			
			quizBoxStyle.richText = true;

			
			// This changes the shared skin's box background, so every later GUI.Box also uses the
			// half-transparent texture until something sets it again.
			GUI.skin.box.normal.background = TransBoxTex;
			if(QuizBoxInfo && !QuizResultBox)
			{
				if(Screen.width > 1400 || Screen.height > 1400)
				{
					GUI.Box(new Rect(Screen.width/2 - 300, Screen.height/2 - mybox_height, 600, mybox_height*2), langinfo.quizinstrnames[mLang], quizBoxStyle);
				}else{
					GUI.Box(new Rect(Screen.width/2 - 200, Screen.height/2 - mybox_height, 400, mybox_height*2), langinfo.quizinstrnames[mLang], quizBoxStyle);
				}
			}

			if(QuizResultBox)
			{
				if(Screen.width > 1400 || Screen.height > 1400)
				{
					GUI.Box(new Rect(Screen.width/2 - 350, Screen.height/2 - 80, 700, mybox_height*3), QuizFinalString, quizBoxStyle);
				}else{
					GUI.Box(new Rect(Screen.width/2 - 200, Screen.height/2 - 80, 400, mybox_height*3), QuizFinalString, quizBoxStyle);
				}
			}
			GUI.Box(new Rect((Screen.width/2)-(btnwidth - 10), Screen.height - btnheight, btnwidth*2, btnheight), ResultString, quizBoxStyle);


			// Leave restores materials, ends quiz mode, and resets the model and camera through
			// ResetObject.
			if ((GUI.Button(new Rect((Screen.width/2)+(btnwidth + 20), Screen.height - btnheight, btnwidth, btnheight), "Leave", quizButtonStyle))) {
				ClearQuizObjects();
				QuizMode = false;
				ResetObject();
				mShowName = false;
			}
		}

	}

	/// <summary>
	/// Draws the half-screen window for the current mInfoMode. It runs inside GUI.Window, so
	/// coordinates are relative to the window's top-left corner. Some modes also do work here, most
	/// of all mode 2, which advances a pending system load by one count per call.
	/// </summary>
	private void DoMyWindow(int windowID)
	{
		int closeWidth, closeHeight;
		if(Screen.width > 2000  || Screen.height > 2000)
		{
			closeWidth = 220;
			closeHeight = 80;
		}else if (Screen.width > 1400 || Screen.height > 1400) {
			closeWidth = 200;
			closeHeight = 70;
		} else if (Screen.width > 850 || Screen.height > 850) {
			closeWidth = 120;
			closeHeight = 50;
		} else {
			closeWidth = 90;
			closeHeight = 40;
		}

		GUIStyle detailStyle = new GUIStyle( GUI.skin.label);
		if(Screen.width > 2000  || Screen.height > 2000)
		{
			detailStyle.fontSize = (int)(48f * mFontZoom);
		}else if (Screen.width > 1400 || Screen.height > 1400) {
			detailStyle.fontSize = (int)(38f * mFontZoom);
		} else if (Screen.width > 850 || Screen.height > 850) {
			detailStyle.fontSize = (int)(32f * mFontZoom);
		} else {
			detailStyle.fontSize = (int)(30f * mFontZoom);
		}
		detailStyle.alignment = TextAnchor.UpperLeft;
		detailStyle.wordWrap = true;
		detailStyle.normal.textColor = Color.white;
		detailStyle.richText = true;

		GUIStyle titleStyle = new GUIStyle( GUI.skin.label);
		if(Screen.width > 2000  || Screen.height > 2000)
		{
			titleStyle.fontSize = 55;
		}else if (Screen.width > 1400 || Screen.height > 1400) {
			titleStyle.fontSize = 45;
		} else if (Screen.width > 850 || Screen.height > 850) {
			titleStyle.fontSize = 30;
		} else {
			titleStyle.fontSize = 25;
		}
		titleStyle.normal.textColor = Color.yellow;
		titleStyle.alignment = TextAnchor.MiddleCenter;

		// Closing also sets whichSystem to -1, which stops both load blocks in mode 2, since they
		// need 1 or more.
		if(!Loading)
		{
			if(GUI.Button(new Rect(Screen.width - closeWidth, 5, closeWidth, closeHeight), mCloseIcon, "label"))
			{
				mInfoMode = -1;
				mShowBox = false;
				whichSystem = -1;
			}
		}

		GUI.Label(new Rect(40, 0, Screen.width - 80, closeHeight), mBoxTitle, titleStyle);

		float viewWidth = Screen.width - 19;

		if(mInfoMode == 0)
		{
			// Each font button scales the info text by 1.2 and stores the new value at once; e.g.
			// two presses take the zoom from 1 to 1.44, turning a 32 pt tier into 46 pt after the
			// int cast.
			if(GUI.Button(new Rect(5, 5, closeHeight, closeHeight), mFontInIcon, "label"))
			{
				mFontZoom *= 1.2f;
				PlayerPrefs.SetFloat("FONTZOOM", mFontZoom);
			}
			if(GUI.Button(new Rect(5 + 2*closeHeight, 5, closeHeight, closeHeight), mFontDeIcon, "label"))
			{
				mFontZoom /= 1.2f;
				PlayerPrefs.SetFloat("FONTZOOM", mFontZoom);
			}

			GUIContent detailContent = new GUIContent(mdetail);
			// The text height is measured at the view width and raised to at least the visible
			// area, so the scroll view never has less content than space.
			mInfoHeight = detailStyle.CalcHeight(detailContent, viewWidth);
			if(mInfoHeight < Screen.height/2 - 35)
			{
				mInfoHeight = Screen.height/2 - 35;
			}
			Rect viewRect = new Rect(0, 0, viewWidth, mInfoHeight);
			scrollPosition = GUI.BeginScrollView(new Rect(2, closeHeight + 5, Screen.width, Screen.height/2 - (closeHeight + 5)), scrollPosition, viewRect);
			GUI.Label(new Rect(0, 0, viewWidth, mInfoHeight), mdetail, detailStyle);
			GUI.EndScrollView();
		}else if(mInfoMode == 1)
		{
			// Quiz setup offers only Skeletal and Muscular; the chosen index is QuizSystemID, and
			// its name is what StartQuiz receives.
			string[] systemNames = new string[] {"Skeletal", "Muscular"};
			mBoxTitle = langinfo.quizselectnames[mLang];
			int j, regionCount;
			int top = 65;
			int extra;

			GUIStyle headerStyle = new GUIStyle( GUI.skin.label);
			headerStyle.alignment = TextAnchor.MiddleLeft;
			headerStyle.normal.textColor = Color.green;
			headerStyle.fontSize = 25;

			GUIStyle buttonStyle = new GUIStyle( GUI.skin.button);
			buttonStyle.fontSize = 25;

			if (Screen.width > 1400 || Screen.height > 1400) {
				extra = 20;
				buttonStyle.fontSize = 35;
				headerStyle.fontSize = 35;
			} else if (Screen.width > 850 || Screen.height > 850) {
				extra = 0;
				buttonStyle.fontSize = 25;
				headerStyle.fontSize = 25;
			} else {
				extra = 0;
				buttonStyle.fontSize = 25;
				headerStyle.fontSize = 25;
			}

			GUI.Label(new Rect(60, top + 20, 150, 35 + extra), langinfo.sysnames[mLang], headerStyle);
			GUI.Label(new Rect(310, top + 20, 200, 35 + extra), langinfo.regionnames[mLang], headerStyle);

			// The Start button turns green once both a system and a region are chosen, and does
			// nothing until then.
			if(QuizSystemID >= 0 && QuizRegionID >= 0)
			{
				GUI.color = Color.green;
			}
			if(GUI.Button(new Rect(10, top + extra + 60 + (55 + extra*3)*4, 440 + extra*8, 50), langinfo.startnames[mLang], buttonStyle))
			{
				if(QuizSystemID >= 0 && QuizRegionID >= 0)
				{
					StartQuiz(systemNames[QuizSystemID]);
				}
			}

			for(j = 0; j < systemNames.Length; j++)
			{
				if(QuizSystemID == j)
				{
					GUI.color = Color.yellow;
				}else{
					GUI.color = Color.gray;
				}
				if(GUI.Button(new Rect(10, top + extra + 60 + (55 + extra)*j, 190 + extra*4, 50 + extra), systemNames[j], buttonStyle))
				{
					QuizSystemID = j;
				}
			}

			string[] regionNames;
			if(QuizSystemID == 0)
			{
				regionCount = quizinfo.skeletalName.Length;
				regionNames = quizinfo.skeletalName;
			}else if(QuizSystemID == 1)
			{
				regionCount = quizinfo.muscularName.Length;
				regionNames = quizinfo.muscularName;
			}else{
				// When no system is chosen, five placeholder region buttons are drawn.
				regionCount = 5;
				regionNames = new string[] {"empty", "empty", "empty", "empty", "empty"};
			}

			top += 50;
			// The region list is 60 pixels per entry, plus three extra rows when there are more
			// than nine entries; e.g. 12 regions give 900.
			if(regionCount > 9)
			{
				mInfoHeight = 60 * (regionCount + 3);
			}else{
				mInfoHeight = 60 * regionCount;
			}
			Rect regionRect = new Rect(0, 0, 240, mInfoHeight);
			scrollPosition = GUI.BeginScrollView(new Rect(210 + extra*4, top + 10 + extra, 270 + extra*4, 220 + 10*extra), scrollPosition, regionRect);
			for(j = 0; j < regionCount; j++)
			{
				if(QuizRegionID == j)
				{
					GUI.color = Color.yellow;
				}else{
					GUI.color = Color.gray;
				}
				if(GUI.Button(new Rect(10, (55 + extra)*j, 230 + extra*4, 50 + extra), regionNames[j], buttonStyle))
				{
					QuizRegionID = j;
				}
			}
			GUI.EndScrollView();
		}else if(mInfoMode == 2)
		{
			int top = -20;
			mBoxTitle = langinfo.settingnames[mLang];
			int rowHeight, extra;

			GUIStyle nameStyle = new GUIStyle( GUI.skin.label);
			nameStyle.alignment = TextAnchor.MiddleLeft;
			nameStyle.fontSize = 30;

			GUIStyle headerStyle = new GUIStyle( GUI.skin.label);
			headerStyle.alignment = TextAnchor.MiddleLeft;
			headerStyle.normal.textColor = Color.green;
			headerStyle.fontSize = 25;

			GUIStyle fieldStyle = new GUIStyle( GUI.skin.textField);
			fieldStyle.fontSize = 25;

			if (Screen.width > 1400 || Screen.height > 1400) {
				rowHeight = 100;
				nameStyle.fontSize = 40;
				extra = 50;
				headerStyle.fontSize = 30;
				fieldStyle.fontSize = 40;
			} else if (Screen.width > 850 || Screen.height > 850) {
				rowHeight = 60;
				nameStyle.fontSize = 30;
				extra = 0;
				headerStyle.fontSize = 25;
				fieldStyle.fontSize = 25;
			} else {
				rowHeight = 60;
				nameStyle.fontSize = 30;
				extra = 0;
				headerStyle.fontSize = 25;
				fieldStyle.fontSize = 25;
			}

			GUIStyle buttonStyle = new GUIStyle( GUI.skin.button);
			buttonStyle.fontSize = 25;

			GUI.Label(new Rect(50, top + 85 + 2*extra, 400, 35 + extra), langinfo.loadsavenames[mLang], headerStyle);

			if(GUI.Button(new Rect(290, top + 120 + 3*extra, 180 + 4*extra, rowHeight), langinfo.savenames[mLang], buttonStyle))
			{
				SaveData();
			}
			if(GUI.Button(new Rect(290, top + 120 + 60 + 4*extra, 180 + 4*extra, rowHeight), langinfo.loadnames[mLang], buttonStyle))
			{
				// Load is refused while a system load queue is still pending.
				if(LoadSystemIDs.Count == 0)
				{
					LoadData();
				}
			}

			GUI.Label(new Rect(290, top + 120 + 120 + 5*extra, 180, rowHeight), "Filename", nameStyle);
			// The text field renames the selected slot live on every pass; the new name reaches
			// index.dat only when Save is pressed.
			FileNameText = GUI.TextField(new Rect(290, top + 120 + 110 + 5*extra + rowHeight, 180 + 4*extra, rowHeight), FileNameText, 25, fieldStyle);
			if(ViewSelectedID >= 0)
			{
				saveNames[ViewSelectedID] = FileNameText;
			}

			top += 120;
			// The scroll content fits ten rows, and rows are drawn rowHeight+5 apart.
			mInfoHeight = (rowHeight + 20) * 10;
			Rect slotRect = new Rect(0, 0, 240, mInfoHeight);
			scrollPosition = GUI.BeginScrollView(new Rect(2, top + 3*extra, 270, Screen.height/2 - top), scrollPosition, slotRect);
			for(int slot = 0; slot < numofSlots; slot++)
			{
				if(ViewSelectedID == slot)
				{
					GUI.color = Color.yellow;
				}else{
					GUI.color = Color.gray;
				}
				// Choosing a slot copies its name into the text field.
				if(GUI.Button(new Rect(10, (rowHeight + 5)*slot, 230, rowHeight), saveNames[slot], buttonStyle))
				{
					ViewSelectedID = slot;
					FileNameText = saveNames[ViewSelectedID];
				}
			}
			GUI.EndScrollView();

			// Muscle load: each GUI pass draws a progress bar filled to mLoadIndex /
			// (mMaxIndex*10) of the track, runs one loader step, and adds one count. With
			// mMaxIndex 5 the counts run from 0 to 50; at 51 the head of LoadSystemIDs is removed,
			// and when that was the last entry a slot load resumes through LoadData. Progress is
			// made only while the settings window is open, and OnGUI can run several times per
			// frame.
			if(mLoadIndex >= 0 && whichSystem == 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50, 45, Screen.width - 100, 30), GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50, 45, (Screen.width - 100) * (float)(mLoadIndex / (mMaxIndex * 10.0)), 30), GUIContent.none);

				if(mMuscleLoaded)
				{
					EnableMuscleObject();
				}else{
					LoadMuscleObjects();
				}
				mLoadIndex++;
				if(mLoadIndex > mMaxIndex * 10)
				{
					LoadSystemIDs.RemoveAt(0);
					if(LoadSystemIDs.Count == 0)
					{
						mLoadIndex = -1;
						LoadData();
					}else{
						setLoadSystems();
					}
				}
			}

			// Other systems use the same counting; after a gender swap the load simply stops
			// instead of advancing the LoadSystemIDs queue.
			if(mLoadIndex >= 0 && whichSystem > 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50, 45, Screen.width - 100, 30), GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50, 45, (Screen.width - 100) * (float)(mLoadIndex / (mMaxIndex * 10.0)), 30), GUIContent.none);

				LoadObjects();
				mLoadIndex++;
				if(mLoadIndex > mMaxIndex * 10)
				{
					if(GenderSwapped)
					{
						mLoadIndex = -1;
						GenderSwapped = false;
					}else{
						LoadSystemIDs.RemoveAt(0);
						if(LoadSystemIDs.Count == 0)
						{
							mLoadIndex = -1;
							LoadData();
						}else{
							setLoadSystems();
						}
					}
				}
			}
		}else if(mInfoMode == 3)
		{
			mBoxTitle = "Search";
			int idx;
			int top = 77;
			int indent, extra, fieldHeight;

			GUIStyle fieldStyle = new GUIStyle( GUI.skin.textField);
			if (Screen.width > 1400 || Screen.height > 1400) {
				fieldStyle.fontSize = 45;
				fieldHeight = 60;
			} else if (Screen.width > 850 || Screen.height > 850) {
				fieldStyle.fontSize = 35;
				fieldHeight = 50;
			} else {
				fieldStyle.fontSize = 30;
				fieldHeight = 40;
			}
			// Search text is capped at 25 characters.
			searchText = GUI.TextField(new Rect(10, top, 500, fieldHeight), searchText, 25, fieldStyle);

			GUIStyle resultStyle = new GUIStyle( GUI.skin.label);
			resultStyle.alignment = TextAnchor.MiddleLeft;
			resultStyle.normal.textColor = Color.white;
			resultStyle.fontSize = 25;

			GUIStyle typeStyle = new GUIStyle( GUI.skin.label);
			typeStyle.alignment = TextAnchor.MiddleLeft;
			typeStyle.normal.textColor = Color.green;
			typeStyle.fontSize = 25;

			GUIStyle buttonStyle = new GUIStyle( GUI.skin.button);
			buttonStyle.fontSize = 25;

			if(Screen.width > 2000  || Screen.height > 2000)
			{
				indent = 100;
				extra = 50;
				typeStyle.fontSize = 45;
				buttonStyle.fontSize = 45;
				resultStyle.fontSize = 45;
			}else if (Screen.width > 1400 || Screen.height > 1400) {
				indent = 100;
				extra = 20;
				typeStyle.fontSize = 35;
				buttonStyle.fontSize = 35;
				resultStyle.fontSize = 35;
			} else if (Screen.width > 850 || Screen.height > 850) {
				indent = 100;
				extra = 0;
				typeStyle.fontSize = 25;
				buttonStyle.fontSize = 25;
				resultStyle.fontSize = 25;
			} else {
				indent = 100;
				extra = 0;
				typeStyle.fontSize = 25;
				buttonStyle.fontSize = 25;
				resultStyle.fontSize = 25;
			}

			// The search reruns on every GUI pass while three or more characters are typed. Result
			// rows are 55+extra pixels apart, and each row's go to button passes the name and its
			// category tag to SelectByName.
			if(searchText.Length >= 3)
			{
				SearchFunc(searchText);
				int resultCount = searchResults.Count;
				if(resultCount > 0)
				{
					mInfoHeight = (resultCount + 1) * 55;
					Rect resultRect = new Rect(0, 0, Screen.width - 50, mInfoHeight);
					scrollPosition = GUI.BeginScrollView(new Rect(2, top + 40 + extra, Screen.width, Screen.height/2 - top - extra), scrollPosition, resultRect);
					for(idx = 0; idx < resultCount; idx++)
					{
						GUI.Label(new Rect(indent + extra, 10 + (55 + extra)*idx, Screen.width - 50, 55 + extra), searchType[idx], typeStyle);
						GUI.Label(new Rect(indent + 40 + extra, 10 + (55 + extra)*idx, Screen.width - 50, 55 + extra), searchResults[idx], resultStyle);
						if(GUI.Button(new Rect(5, 10 + (55 + extra)*idx, 90 + extra, 50 + extra), "go to", buttonStyle))
						{
							SearchSelectedID = idx;
							SelectByName(searchResults[idx], searchType[idx]);
						}
					}
					GUI.EndScrollView();
				}
			}
		}else if(mInfoMode == 5)
		{
			mBoxTitle = "Help";
			int headerHeight, extra;

			GUIStyle sectionStyle = new GUIStyle( GUI.skin.label);
			sectionStyle.alignment = TextAnchor.MiddleCenter;
			sectionStyle.normal.textColor = Color.white;
			sectionStyle.normal.background = texBack;
			if (Screen.width > 1400 || Screen.height > 1400) {
				sectionStyle.fontSize = 35;
				headerHeight = 45;
				extra = 20;
			} else if (Screen.width < 850 || Screen.height < 850) {
				sectionStyle.fontSize = 25;
				headerHeight = 35;
				extra = 0;
			} else {
				sectionStyle.fontSize = 30;
				headerHeight = 45;
				extra = 10;
			}

			GUIStyle itemStyle = new GUIStyle( GUI.skin.label);
			itemStyle.alignment = TextAnchor.MiddleLeft;
			itemStyle.normal.textColor = Color.white;
			if (Screen.width > 1400 || Screen.height > 1400) {
				itemStyle.fontSize = 40;
			} else if (Screen.width < 850 || Screen.height < 850) {
				itemStyle.fontSize = 28;
			} else {
				itemStyle.fontSize = 32;
			}

			GUIStyle descStyle = new GUIStyle( GUI.skin.label);
			descStyle.alignment = TextAnchor.UpperLeft;
			descStyle.normal.textColor = Color.white;
			descStyle.richText = true;
			if (Screen.width > 1400 || Screen.height > 1400) {
				descStyle.fontSize = 35;
			} else if (Screen.width < 850 || Screen.height < 850) {
				descStyle.fontSize = 22;
			} else {
				descStyle.fontSize = 28;
			}

			// Help uses absolute positions inside a scroll view whose content height is fixed at
			// 1540 plus twice extra.
			viewWidth = Screen.width - 20;
			mInfoHeight = 1540 + extra*2;
			Rect helpRect = new Rect(0, 0, viewWidth, mInfoHeight);
			scrollPosition = GUI.BeginScrollView(new Rect(2, 45 + extra, Screen.width, Screen.height/2 - 45 - extra), scrollPosition, helpRect);

			GUI.Label(new Rect(10, 5, viewWidth, headerHeight), langinfo.touchnames[mLang], sectionStyle);
			GUI.Box(new Rect(10, 45, 150, 360), mHelpTouchIcon, "label");
			GUI.Label(new Rect(180, 55, Screen.width - 200, 45), langinfo.selectnames[mLang], itemStyle);
			GUI.Label(new Rect(180, 135, Screen.width - 200, 45), langinfo.rotatenames[mLang], itemStyle);
			GUI.Label(new Rect(180, 215, Screen.width - 200, 45), langinfo.zoomnames[mLang], itemStyle);
			GUI.Label(new Rect(180, 295, Screen.width - 200, 45), langinfo.pannames[mLang], itemStyle);

			GUI.Label(new Rect(10, 345, viewWidth, headerHeight), langinfo.sidenames[mLang], sectionStyle);
			GUI.Label(new Rect(10, 395, 45, 45), mBackIcon, "label");
			GUI.Label(new Rect(10, 445, 45, 45), mSolidIcon, "label");
			GUI.Label(new Rect(10, 495, 45, 45), mTransHalfIcon, "label");
			GUI.Label(new Rect(10, 545, 45, 45), mTransIcon, "label");
			GUI.Label(new Rect(80, 395, Screen.width - 100, 45), langinfo.resetnames[mLang], itemStyle);
			GUI.Label(new Rect(80, 445, Screen.width - 100, 45), langinfo.shownames[mLang], itemStyle);
			GUI.Label(new Rect(80, 495, Screen.width - 100, 45), langinfo.fadenames[mLang], itemStyle);
			GUI.Label(new Rect(80, 545, Screen.width - 100, 45), langinfo.hidenames[mLang], itemStyle);

			GUI.Label(new Rect(10, 610, 45, 45), mSearchIcon, "label");
			GUI.Label(new Rect(10, 660, 45, 45), mActionIcon, "label");
			GUI.Label(new Rect(10, 710, 45, 45), mOptionIcon, "label");
			GUI.Label(new Rect(10, 760, 45, 45), mInfoIcon, "label");
			GUI.Label(new Rect(10, 810, 45, 45), mQuizIcon, "label");
			GUI.Label(new Rect(80, 610, Screen.width - 100, 70), langinfo.searchnames[mLang], descStyle);
			GUI.Label(new Rect(80, 660, Screen.width - 100, 70), langinfo.morenames[mLang], descStyle);
			GUI.Label(new Rect(80, 710, Screen.width - 100, 70), langinfo.optionnames[mLang], descStyle);
			GUI.Label(new Rect(80, 760, Screen.width - 100, 70), langinfo.infonames[mLang], descStyle);
			GUI.Label(new Rect(80, 810, Screen.width - 100, 70), langinfo.quizdesnames[mLang], descStyle);

			GUI.Label(new Rect(10, 870, viewWidth, headerHeight), langinfo.loadsavenames[mLang], sectionStyle);
			GUI.Label(new Rect(10, 910, Screen.width - 40, 170), langinfo.loadsavedesnames[mLang], descStyle);

			GUI.Label(new Rect(10, 1090, viewWidth, headerHeight), langinfo.quiznames[mLang], sectionStyle);
			GUI.Label(new Rect(10, 1130, Screen.width - 40, 260 + extra*2), langinfo.quizlongnames[mLang], descStyle);

			GUI.Label(new Rect(10, 1400, viewWidth, headerHeight), langinfo.groupnames[mLang], sectionStyle);
			GUI.Label(new Rect(10, 1445 + extra, Screen.width - 40, 150), langinfo.groupdesnames[mLang], descStyle);

			GUI.EndScrollView();
		}else if(mInfoMode == 6)
		{
			Texture2D checkIcon;
			int top = 74;
			mBoxTitle = "Choose your language";
			int iconSize, gap;

			GUIStyle nameStyle = new GUIStyle( GUI.skin.label);
			nameStyle.alignment = TextAnchor.MiddleLeft;
			nameStyle.fontSize = 30;

			if (Screen.width > 1400 || Screen.height > 1400) {
				iconSize = 100;
				nameStyle.fontSize = 50;
				gap = 20;
			} else if (Screen.width > 850 || Screen.height > 850) {
				iconSize = 60;
				nameStyle.fontSize = 35;
				gap = 10;
			} else {
				iconSize = 60;
				nameStyle.fontSize = 30;
				gap = 10;
			}

			// English
			if(mLang == (int)LANG.EN) checkIcon = mCheckedIcon;
			else checkIcon = mUnCheckedIcon;
			// Each language has a checkbox and a flag button that do the same thing: they set
			// mLang and write it to PlayerPrefs with an explicit Save.
			if(GUI.Button(new Rect(50, top, iconSize, iconSize), checkIcon, "label"))
			{
				mLang = (int)LANG.EN;
				PlayerPrefs.SetInt("LANGUAGE", mLang);
				PlayerPrefs.Save();
			}
			if(GUI.Button(new Rect(50 + iconSize, top, iconSize, iconSize), mEnglishIcon, "label"))
			{
				mLang = (int)LANG.EN;
				PlayerPrefs.SetInt("LANGUAGE", mLang);
				PlayerPrefs.Save();
			}
			GUI.Label(new Rect(50 + iconSize*2, top + gap/2, 400, iconSize - gap), "English", nameStyle);

			// French
			if(mLang == (int)LANG.FR) checkIcon = mCheckedIcon;
			else checkIcon = mUnCheckedIcon;
			if(GUI.Button(new Rect(50, top + gap + iconSize, iconSize, iconSize), checkIcon, "label"))
			{
				mLang = (int)LANG.FR;
				PlayerPrefs.SetInt("LANGUAGE", mLang);
				PlayerPrefs.Save();
			}
			if(GUI.Button(new Rect(50 + iconSize, top + gap + iconSize, iconSize, iconSize), mFrenchIcon, "label"))
			{
				mLang = (int)LANG.FR;
				PlayerPrefs.SetInt("LANGUAGE", mLang);
				PlayerPrefs.Save();
			}
			GUI.Label(new Rect(50 + iconSize*2, top + gap + gap/2 + iconSize, 400, iconSize - gap), "French", nameStyle);

			// Spanish
			if(mLang == (int)LANG.SP) checkIcon = mCheckedIcon;
			else checkIcon = mUnCheckedIcon;
			if(GUI.Button(new Rect(50, top + gap*2 + iconSize*2, iconSize, iconSize), checkIcon, "label"))
			{
				mLang = (int)LANG.SP;
				PlayerPrefs.SetInt("LANGUAGE", mLang);
				PlayerPrefs.Save();
			}
			if(GUI.Button(new Rect(50 + iconSize, top + gap*2 + iconSize*2, iconSize, iconSize), mSpanishIcon, "label"))
			{
				mLang = (int)LANG.SP;
				PlayerPrefs.SetInt("LANGUAGE", mLang);
				PlayerPrefs.Save();
			}
			GUI.Label(new Rect(50 + iconSize*2, top + gap*2 + gap/2 + iconSize*2, 400, iconSize - gap), "Spanish", nameStyle);

			// German
			if(mLang == (int)LANG.DE) checkIcon = mCheckedIcon;
			else checkIcon = mUnCheckedIcon;
			if(GUI.Button(new Rect(50, top + gap*3 + iconSize*3, iconSize, iconSize), checkIcon, "label"))
			{
				mLang = (int)LANG.DE;
				PlayerPrefs.SetInt("LANGUAGE", mLang);
				PlayerPrefs.Save();
			}
			if(GUI.Button(new Rect(50 + iconSize, top + gap*3 + iconSize*3, iconSize, iconSize), mGermanIcon, "label"))
			{
				mLang = (int)LANG.DE;
				PlayerPrefs.SetInt("LANGUAGE", mLang);
				PlayerPrefs.Save();
			}
			GUI.Label(new Rect(50 + iconSize*2, top + gap*3 + gap/2 + iconSize*3, 400, iconSize - gap), "German", nameStyle);
		}
	}

	
	/// <summary>
	/// Toggles between the action canvas and the main UI. Opening it closes the info window and
	/// passes the part name and its action text to the ActionMovie component on MovieUI; pressing
	/// again brings the main UI back.
	/// </summary>
	private void MuscleAction()
	{
		mShowBox = false;
		mInfoMode = 4;
		if(!ActionCanvas.activeSelf)
		{
			ActionCanvas.SetActive (true);
			mainUIObj.SetActive(false);
			ActionMovie movie = MovieUI.GetComponent<ActionMovie>();
			movie.SetClipNames(mObjName, mActionStr);

		}else{
			ActionCanvas.SetActive (false);
			mainUIObj.SetActive(true);
		}

	}
	
	
	/// <summary>
	/// Sets mActionStr for the current pick, which decides whether OnGUI shows the action button.
	/// Only parts under the Muscular group whose cleaned name exactly matches muscleinfo.names get
	/// an action, read from ActionNames at the same index, so the two arrays must line up; anything
	/// else leaves "Not Available".
	/// </summary>
	private void GetActionNames()
	{
		string mNiceName;
		int mIndex; 
		int mmaxNum;
		string testName = string.Empty;
		GameObject findObject = null;
		
		if(mSelectedObject == null) return;
		
		testName = mSelectedObject.name;
		findObject = mSelectedObject;
		
		mCurSysID = -1;
		mActionStr = "Not Available";
		
		while(findObject.transform.parent != null)
		{
			GameObject hObject = findObject.transform.parent.gameObject;
			if(hObject.name == "Muscular") {mCurSysID = 1; break;}
			findObject = hObject;
		}
		
		if(mCurSysID == 1)
		{
			string[] mNames = muscleinfo.names;
			mIndex = -1;
		
			mmaxNum=mNames.Length;
			mNiceName = getRealString(testName).ToLower();
			for (int i = 0; i < mmaxNum; i++) {
				string s = mNames[i].ToLower();
				if (mNiceName == s) {
					mIndex = i;
					break;
				}
			}

			if (mIndex >= 0) {
				mActionStr = muscleinfo.ActionNames[mIndex];
				Debug.Log(mActionStr);
				return;
			}
		}
	}
	
	public void QuizSelection()
	{
		mShowBox = true;
		mInfoMode = 1;
	}
	
	private void Help()
	{
		mShowBox = true;
		mInfoMode =5;
	}

	private void WriteFile()
	{
    }


	/// <summary>
	/// Writes the slot name table and the chosen slot's file. The slot file holds the transform
	/// helper's output, a SystemLoaded line, one line per loaded optional system (with Male or
	/// Female after Urogenital) and END. Then come Skeletal and each loaded system, each as its
	/// name, the names of its visible parts and END, and finally an optional TRANS block of faded
	/// parts. LoadData reads them back in this order.
	/// </summary>
	private void SaveData()
	{
		// Nothing is saved until a slot is picked in the list.
		if(ViewSelectedID< 0)return;

		// save name table
		FileInfo finfo = new FileInfo(saveDir + "//" + "index.dat");
		if (finfo.Exists)
		{
			finfo.Delete();
		}
		StreamWriter sw = new StreamWriter(saveDir + "//" + "index.dat");
		string s = "empty" + ViewSelectedID;
		// A slot still carrying its default emptyN name is renamed slotN on its first save, and
		// the text field shows the new name.
		if(saveNames[ViewSelectedID] == s)
		{
			saveNames[ViewSelectedID] = "slot" +ViewSelectedID;
			FileNameText = saveNames[ViewSelectedID];
		}
		for(int i= 0; i<numofSlots;i++)
		{
			sw.WriteLine(saveNames[i]);
		}
		sw.Close();

		// save data
		string filename = "Slot" + ViewSelectedID;
		finfo = new FileInfo(saveDir + "//" + filename);
		if (finfo.Exists)
		{
			finfo.Delete();
		}
		sw = new StreamWriter(saveDir + "//" + filename);

		// The transform block must come first, because LoadData reads it right after checking the
		// file's first line.
		mTransform.SaveTransform(sw);
		sw.WriteLine("SystemLoaded"); 
		if(mMuscleSystemLoad)
		{
			sw.WriteLine("Muscular"); 
		}
		if(mCirSystemLoad)
		{
			sw.WriteLine("Circulatory");
		}
		if(mDigSystemLoad)
		{
			sw.WriteLine("Digestive"); 
		}
		if(mNevSystemLoad)
		{
			sw.WriteLine("Nervous"); 
		}
		if(mResSystemLoad)
		{
			sw.WriteLine("Respiratory"); 
		}
		
		if(mUroSystemLoad)
		{
			sw.WriteLine("Urogenital"); 
			if(mGender)
			{
				sw.WriteLine("Male"); 
			}else{
				sw.WriteLine("Female"); 
			}
		}
		
		sw.WriteLine("END");

		// always save Skeletal data
		sw.WriteLine("Skeletal"); 
		// Skeletal is written every time. SaveVisibleObj sees only active parts, so hidden parts
		// are left out and are hidden again after a load.
		GameObject sysParObj= mGORoot.transform.Find("Skeletal").gameObject;
		SaveVisibleObj(sw, sysParObj);

		if(mMuscleSystemLoad)
		{
			sysParObj = mGORoot.transform.Find("Muscular").gameObject;
			sw.WriteLine("Muscular"); 
			SaveVisibleObj(sw, sysParObj);
		}
		if(mCirSystemLoad)
		{
			sysParObj = mGORoot.transform.Find("Circulatory").gameObject;
			
			sw.WriteLine("Circulatory"); 
			SaveVisibleObj(sw, sysParObj);
		}
		if(mDigSystemLoad)
		{
			sysParObj = mGORoot.transform.Find("Digestive").gameObject;
			
			sw.WriteLine("Digestive"); 
			SaveVisibleObj(sw, sysParObj);
		}
		if(mNevSystemLoad)
		{
			sysParObj = mGORoot.transform.Find("Nervous").gameObject;
			
			sw.WriteLine("Nervous"); 
			SaveVisibleObj(sw, sysParObj);
		}
		if(mResSystemLoad)
		{
			sysParObj = mGORoot.transform.Find("Respiratory").gameObject;

			sw.WriteLine("Respiratory"); 
			SaveVisibleObj(sw, sysParObj);
		}
		
		if(mUroSystemLoad)
		{
			sysParObj = mGORoot.transform.Find("Urogenital").gameObject;
			
			sw.WriteLine("Urogenital"); 
			SaveVisibleObj(sw, sysParObj);
		}
		
		SaveTransparentObj(sw);
		
		sw.Close();
	}
	
	private void setLoadSystems()
	{
		if(LoadSystemIDs.Count == 0) return;


	}

	
	/// <summary>
	/// Restores a slot: resets the model, checks the SCENE_SETTING and SystemLoaded markers, skips
	/// the loaded-system list, hides parts section by section, then reapplies fading. A missing
	/// file or a missing marker ends the load without an error; when only a marker is missing,
	/// ResetObject has already run.
	/// </summary>
	private void LoadData()
	{
		GameObject sysParObj = null;
		string filename;
		string str;
		bool isFinished = false;

		if(ViewSelectedID< 0)return;
		
		filename = "Slot" + ViewSelectedID;
		FileInfo finfo = new FileInfo(saveDir + "//" + filename);
		if (!finfo.Exists)
		{
			return;
		}
		
		// ResetObject first makes Skeletal and Muscular fully visible and clears all fading,
		// because the sections below can only hide parts.
		ResetObject();


		StreamReader sr = new StreamReader(saveDir + "//" + filename);

		str = sr.ReadLine();
		if(str != "SCENE_SETTING")
		{
			sr.Close();
			return;
		}
		mTransform.LoadTransform(sr);


		str = sr.ReadLine();
		if(str != "SystemLoaded")
		{
			sr.Close();
			return;
		}

		// read files system ids
		while((str = sr.ReadLine())!=null)
		{
			if(str == "END") break;
		}

		/// Skeletal is always on.
		while((str = sr.ReadLine())!=null)
		{
			if(str == "TRANS") break;
			
			// Each section starts with a system group name, which must be a direct child of the
			// root.
			sysParObj = mGORoot.transform.Find(str).gameObject;


			isFinished = LoadVisibleObj(sr, sysParObj);
			if(isFinished)break;
		}

		// The faded-part block is read only when the section loop stopped on the TRANS marker.
		if(str == "TRANS")
		{
			LoadTransObj(sr);
		}
		sr.Close();
	}
	
	/// <summary>
	/// Reads names until END and hides every active renderer under parentObj whose name is not in
	/// the list; it never shows anything. Returns true when the file ended before END, which tells
	/// LoadData to stop. Matching is by name, so parts that share a name are kept or hidden
	/// together.
	/// </summary>
	private bool LoadVisibleObj(StreamReader sr, GameObject parentObj)
	{
		bool isFinished = false;

		string str;
		List<string> visibleList = null ;
		visibleList = new List<string>();


		while((str = sr.ReadLine())!=null)
		{
			if(str == "END"){
				break;
			}
			visibleList.Add(str);
		}
		if(str == null) isFinished = true;

		int iCount = visibleList.Count;

		bool isVisible;

		int i;
		foreach (Transform t in parentObj.GetComponentsInChildren<Transform>())
		{
			if (t.gameObject.GetComponent<Renderer>() == null) {} 
			else
			{
				isVisible = false;
				for(i = 0; i < iCount;i++)
				{
					if(t.gameObject.name == visibleList[i])
					{
						isVisible = true;
						break;
					}
				}
				if(!isVisible) t.gameObject.SetActive(false);
			}
		}


		return isFinished;
	}

	/// <summary>
	/// Reads faded-part names until END. For every active renderer under the root with a listed
	/// name, it appends the part and its current material to the parallel fade lists and shows
	/// Transparency. No duplicate check is made; LoadData calls ResetObject first, which empties
	/// both lists.
	/// </summary>
	private void LoadTransObj(StreamReader sr)
	{
		string str;
		List<string> transList = null ;
		transList = new List<string>();
		
		
		while((str = sr.ReadLine())!=null)
		{
			if(str == "END") break;
			
			transList.Add(str);
		}
		
		int iCount = transList.Count;
		
		bool isTrans;
		int i;
		foreach (Transform t in mGORoot.GetComponentsInChildren<Transform>())
		{
			if (t.gameObject.GetComponent<Renderer>() == null) {} 
			else
			{
				isTrans = false;
				for(i = 0; i < iCount;i++)
				{
					if(t.gameObject.name == transList[i])
					{
						isTrans = true;
						break;
					}
				}
				if(isTrans)
				{
					TransObjArr.Add(t.gameObject);
					TransMatArr.Add(t.gameObject.GetComponent<Renderer>().material);
					t.gameObject.GetComponent<Renderer>().material = Transparency;
				}
			}
		}

	}


	/// <summary>
	/// Writes the name of every active renderer under parentObj, then END. GetComponentsInChildren
	/// skips inactive objects by default, so the list contains exactly the visible parts.
	/// </summary>
	private void SaveVisibleObj(StreamWriter wr, GameObject parentObj)
	{
		foreach (Transform t in parentObj.GetComponentsInChildren<Transform>())
		{
			if (t.gameObject.GetComponent<Renderer>() == null) {} 
			else
			{
				wr.WriteLine(t.gameObject.name);
			}
		}
		wr.WriteLine("END");
	}
	
	/// <summary>
	/// A TRANS block is written only when something is faded, so a file without fading ends after
	/// its last system section.
	/// </summary>
	private void SaveTransparentObj(StreamWriter wr)
	{
		int i;
		int mCount = TransObjArr.Count;
		if(mCount == 0) return;
		
		wr.WriteLine("TRANS");
		for(i = 0; i < mCount; i++)
		{
			wr.WriteLine(TransObjArr[i].name);
		}
		wr.WriteLine("END");
	}
	
	/// <summary>
	/// Opens the info window. English text is filled by DisplayInfo here; other languages were
	/// already filled by TranslateName when the part was picked.
	/// </summary>
	private void ShowInfo()
	{
		mShowBox = true;
		mInfoMode = 0;
		if(mLang == (int)LANG.EN) DisplayInfo();
	}


	/// <summary>
	/// Case-insensitive substring search over the muscle names only; every hit is tagged "M." for
	/// SelectByName. Both result lists are cleared first, so each call replaces the previous
	/// results.
	/// </summary>
	private void SearchFunc(string word)
	{
		int i;
		string s;
		string a = word.ToLower();
		searchResults.Clear();
		searchType.Clear();

		
		int maxL = searchinfo.musclenames.Length;
		for (i = 0; i < maxL; i++) {
				s = searchinfo.musclenames[i].ToLower();
				if (s.Contains(a)) {
					searchResults.Add(searchinfo.musclenames[i]);
					searchType.Add("M.");

				}
		}
	}

	/// <summary>
	/// If the part's system is not loaded yet, marks it loaded and starts the progressive load
	/// (mLoadIndex 0, whichSystem for that system) without selecting anything; otherwise shows the
	/// part through SetSearchObject. Tags without a case here, such as "S.", clear any load state
	/// and go straight to SetSearchObject.
	/// </summary>
	private void SelectByName(string name, string category)
	{
		bool SysLoad = true;
		if(category == "M.")
		{
			if(!mMuscleSystemLoad)
			{
				mMuscleSystemLoad = true;
				mLoadIndex = 0;
				whichSystem = 1;
				SysLoad = false;
			}
		}else if(category == "C.")
		{
			if(!mCirSystemLoad)
			{
				mCirSystemLoad = true;
				mLoadIndex = 0;
				whichSystem = 2;
				SysLoad = false;
			}
				
		}else if(category == "D.")
		{
			if(!mDigSystemLoad)
			{
				mDigSystemLoad = true;
				mLoadIndex = 0;
				whichSystem = 3;
				SysLoad = false;
			}
		}else if(category == "N.")
		{
			if(!mNevSystemLoad)
			{
				mNevSystemLoad = true;
				mLoadIndex = 0;
				whichSystem = 4;
				SysLoad = false;
			}
		}else if(category == "R.")
		{
			if(!mResSystemLoad)
			{
				mResSystemLoad = true;
				mLoadIndex = 0;
				whichSystem = 6;
				SysLoad = false;
			}
		}else if(category == "U.")
		{
			if(!mUroSystemLoad)
			{
				mUroSystemLoad = true;
				mLoadIndex = 0;
				whichSystem = 7;
				SysLoad = false;
			}
		}else{
			mLoadIndex = -1;
			whichSystem = -1;
		}

		if(SysLoad) SetSearchObject(name, category);
	}
	
	/// <summary>
	/// Isolates one named part: Skeletal and the part's system are made fully visible, then every
	/// other renderer in that system is hidden. When the part is found, the camera is reset,
	/// centred on it and zoomed by its size, and the top bar shows its name and groups.
	/// mSelectedObject is written directly and cleared at the end, so no highlight is applied and
	/// oldMats is left unchanged.
	/// </summary>
	private void SetSearchObject(string name, string category)
	{
		GameObject myselectedObject = null;
		GameObject myselectedObjectDetail = null;
		
		// skeleton is always loaded
		if(category == "S.")
		{
			myselectedObject = mGORoot.transform.Find("Skeletal").gameObject;
		}else if(category == "M.")
		{
			myselectedObject = mGORoot.transform.Find("Muscular").gameObject;
		}else if(category == "C.")
		{
			myselectedObject = mGORoot.transform.Find("Circulatory").gameObject;
		}else if(category == "D.")
		{
			myselectedObject = mGORoot.transform.Find("Digestive").gameObject;
		}else if(category == "N.")
		{
			myselectedObject = mGORoot.transform.Find("Nervous").gameObject;
		}else if(category == "R.")
		{
			myselectedObject = mGORoot.transform.Find("Respiratory").gameObject;
		}else if(category == "U.")
		{
			myselectedObject = mGORoot.transform.Find("Urogenital").gameObject;
		}else{
			// Unknown tags fall back to the Circulatory group.
			myselectedObject = mGORoot.transform.Find("Circulatory").gameObject;
		}

		if(myselectedObject == null) return;
		MySetActiveRecursively(mGORoot.transform.Find("Skeletal").gameObject, true);
		MySetActiveRecursively(myselectedObject, true);

		foreach (Transform t in myselectedObject.GetComponentsInChildren<Transform>())
		{
			if (t.gameObject.GetComponent<Renderer>() == null) {} 
			else
			{
				if(t.gameObject.name != name)
				{
					t.gameObject.SetActive(false);
				}else{
					myselectedObjectDetail =  t.gameObject;
				}
			}
		}
		
		if(myselectedObjectDetail!= null)
		{
			mSelectedObject = myselectedObjectDetail;
			mActionStr = "Not Available";
			mTransform.ResetAll();


			Vector3 p = mSelectedObject.GetComponent<Renderer>().bounds.center;
			mTransform.SetCamera(p);
			// Zoom depends on size: 3 when both the y and z half-extents are under 0.05, 2 when
			// both are under 0.2, otherwise 1; e.g. half-extents of 0.1 and 0.15 give 2.
			float ys = 1.0f;
			if (mSelectedObject.GetComponent<Renderer>().bounds.extents.y < 0.05f && mSelectedObject.GetComponent<Renderer>().bounds.extents.z < 0.05f) {
				ys = 3.0f;
			} else if (mSelectedObject.GetComponent<Renderer>().bounds.extents.y < 0.2f && mSelectedObject.GetComponent<Renderer>().bounds.extents.z < 0.2f) {
				ys = 2.0f;
			}else{
				ys = 1.0f;
			}
			mTransform.SetCameraZoom(ys);
			// A ray is cast along -z from the part's centre, moved toward -z by half of its x
			// half-extent; if the ray hits anything, the model is turned 180 degrees about the up
			// axis.
			RaycastHit hit;
			Vector3 myfwd = new Vector3(0.0f, 0.0f, -1.0f);
			p.z -= Mathf.Abs(mSelectedObject.GetComponent<Renderer>().bounds.extents.x/2);
			if (Physics.Raycast(p, myfwd, out hit, 1000)){
				mTransform.MoveObject.Rotate(Vector3.up * 180);
			}
			
			
			mObjName = mSelectedObject.name;
			mShowName = true;
			GameObject mSelectedObjectUp = mSelectedObject.transform.parent.gameObject;
			mObjUpName1 = mSelectedObjectUp.name;
			mShowUpName1 = true;
			GameObject mSelectedObjectUp2 = mSelectedObjectUp.transform.parent.gameObject;
			mObjUpName2 = mSelectedObjectUp2.name;
			mShowUpName2 = true;
			mSelectedObject = null;
		}
	
	}
	
	/// <summary>
	/// Prepares a quiz for the chosen region. It resets the model, keeps visible only the parts
	/// under the region's listed group nodes, hides the region's listed exclusions, frames the
	/// camera on what remains and shows the first name. Region data are comma-separated strings
	/// indexed by QuizRegionID, where "NONE" means there is no hide list or no name list.
	/// </summary>
	private void StartQuiz(string systemName)
	{
		string dataString;
		string[] strDetails = null;
		string[] hideDetails = null;
		
		GameObject sysChildObj = null;
		GameObject hideChildObj = null;

		int ii, jj, cNum;
		
		bool isfound = false;
		
		List<string> matchObjNames = null;
		matchObjNames = new List<string>();
		
		ResetObject();
		
		if(systemName == "Skeletal")
		{
			// A skeletal quiz hides the whole Muscular group so the bones can be tapped.
			sysChildObj= mGORoot.transform.Find("Muscular").gameObject;
			sysChildObj.SetActive(false);
			dataString = quizinfo.skeletalData[QuizRegionID];
			strDetails = dataString.Split(',');

			dataString = quizinfo.skeletalHideObj[QuizRegionID];
			if(dataString != "NONE")
			{
				hideDetails = dataString.Split(',');
			}

			dataString = quizinfo.skeletalNameList[QuizRegionID];

			if(dataString != "NONE")
			{
				QuizNames = dataString.Split(',');
			}
		}
		
		if(systemName == "Muscular")
		{
			dataString = quizinfo.muscularData[QuizRegionID];
			strDetails = dataString.Split(',');

			dataString = quizinfo.muscularHideObj[QuizRegionID];
			if(dataString != "NONE")
			{
				hideDetails = dataString.Split(',');
			}
		
			dataString = quizinfo.muscularNameList[QuizRegionID];
			
			if(dataString != "NONE")
			{
				QuizNames = dataString.Split(',');
			}

			Debug.Log("which quiz?");
			Debug.Log(QuizRegionID);
			Debug.Log(QuizNames[0]);
		}
		
		sysChildObj = mGORoot.transform.Find(systemName).gameObject;
		// Data entries name group nodes: only transforms without a renderer are compared, and
		// every renderer below a matching node is collected by name.
		foreach (Transform t in sysChildObj.GetComponentsInChildren<Transform>())
		{
			if (t.gameObject.GetComponent<Renderer>() == null)
			{
				cNum = strDetails.Length;
				isfound = false;
				for(ii=0;ii<cNum;ii++)
				{
					if ( t.gameObject.name == strDetails[ii])
					{
						isfound = true;
						break;
					}
				}
				
				if(isfound)
				{
					foreach (Transform tc in t.gameObject.GetComponentsInChildren<Transform>())
					{
						if (tc.gameObject.GetComponent<Renderer>() != null)
						{
							matchObjNames.Add(tc.gameObject.name);
						}
					}
					
				}
				
			}
		}
		
		cNum = matchObjNames.Count;
		// Every renderer in the system whose name was not collected is hidden.
		foreach (Transform t in sysChildObj.GetComponentsInChildren<Transform>())
		{
			if (t.gameObject.GetComponent<Renderer>() == null) {} 
			else
			{
				isfound = false;
				for(ii = 0; ii < cNum;ii++)
				{
					if(t.gameObject.name == matchObjNames[ii])
					{
						isfound = true;
						break;
					}
				}
				if(!isfound) t.gameObject.SetActive(false);
			}
		}

		if(hideDetails != null)
		{
			cNum = hideDetails.Length;
			
			foreach (Transform t in sysChildObj.GetComponentsInChildren<Transform>())
			{
				if (t.gameObject.GetComponent<Renderer>() == null) {} 
				else
				{
					isfound = false;
					for(jj=0;jj<cNum;jj++)
					{
						if(t.gameObject.name == hideDetails[jj])
						{
							isfound = true;
							break;
						}
					}
					if(isfound) t.gameObject.SetActive(false);
				}
			}
			
			if(hideChildObj != null)
			{
				foreach (Transform t in hideChildObj.GetComponentsInChildren<Transform>())
				{
					if (t.gameObject.GetComponent<Renderer>() == null) {} 
					else
					{
						isfound = false;
						for(jj=0;jj<cNum;jj++)
						{
							if(t.gameObject.name == hideDetails[jj])
							{
								isfound = true;
								break;
							}
						}
						if(isfound) t.gameObject.SetActive(false);
					}
				}
			}
		}


		
		// The bounds start at the first active renderer's centre and grow to cover every active
		// renderer after it; hidden parts are not enumerated, so they do not widen the frame.
		Bounds mybound = new Bounds(Vector3.zero, Vector3.zero);
		
		cNum = 0;
		foreach (Transform t in sysChildObj.GetComponentsInChildren<Transform>())
		{
			if(t.gameObject.GetComponent<Renderer>()!=null)
			{
				if(cNum == 0){
					Bounds testb = t.gameObject.GetComponent<Renderer>().bounds;
					mybound = new Bounds(testb.center, Vector3.zero);
					
				}else{
					mybound.Encapsulate(t.gameObject.GetComponent<Renderer>().bounds);
				}
				cNum++;
			}
		}

		// The zoom compares the screen size with the projected box, leaving a 20% margin, and
		// keeps the tighter axis. For example, a box projecting to 400 by 1000 pixels on a 1000 by
		// 1600 screen gives 2.08 and 1.33, so the camera z becomes -5/1.33, about -3.75.
		Camera camera = Camera.main;
		Vector3 bottomLft = camera.WorldToScreenPoint(new Vector3(mybound.min.x, mybound.min.y, 0));
		camera = Camera.main;
		Vector3 topRht = camera.WorldToScreenPoint(new Vector3(mybound.max.x, mybound.max.y, 0));
		float deltaY = Mathf.Abs(topRht.y - bottomLft.y);
		float deltaX = Mathf.Abs(topRht.x - bottomLft.x);
		float mZoom = Screen.width/deltaX;
		mZoom = mZoom/1.2f;
		float bZoom = Screen.height/deltaY;
		bZoom = bZoom/1.2f;
		mZoom = Mathf.Min(mZoom, bZoom);
		
		Vector3 pz = mybound.center;
		pz.z = -5.0f/mZoom;
		mTransform.ResetAll();
		mTransform.SetQuizCamera(pz);
		mShowBox = false;
		// QuizStep true means the player is picking for QuizNames[0]; the top bar shows only the
		// name to find.
		QuizMode = true;
		QuizStep = true;

		mShowName = true;
		mShowUpName1 = false;
		mShowUpName2 = false;

		QuizNum = QuizNames.Length;
		QuizCount = 0;

		if(mLang == (int)LANG.EN)
		{
			mObjName = QuizNames[QuizCount];
		}else{
			mObjName = TranslateQuizName(QuizNames[QuizCount]);
		}	
		// Progress reads as one-based, e.g. "Quiz 1/8" for the first of eight names.
		ResultString = "Quiz " + (QuizCount + 1) + "/" + QuizNum; 


		QuizResultBox = false;
		QuizBoxInfo = false;
		QuizResult = -1;
		QuizCorrCount = 0;
	}
	
	/// <summary>
	/// Scores the current pick against QuizNames[QuizCount], comparing after cleaning the pick's
	/// name with getRealString. A correct pick adds to QuizCorrCount and returns 1. A wrong pick,
	/// or no pick, paints the pick red and highlights every active part whose cleaned name matches
	/// the target, saving their originals in MatArray for ClearQuizObjects, then returns 0.
	/// </summary>
	private int CheckQuizResult()
	{
		int returnValue;
		string mselectedstr;
		string mselectName;
		string selectName = QuizNames[QuizCount].ToLower();
		
		if(mSelectedObject != null)
		{
			mselectedstr = mSelectedObject.name;
			mselectName = getRealString(mselectedstr).ToLower();
		}else{
			mselectName = "NONE";
		}

		if(selectName != mselectName || mSelectedObject == null) 
		{
			if(mSelectedObject != null) mSelectedObject.GetComponent<Renderer>().material = RedMat;

			returnValue = 0;
			int pos = 0;
			// A counting pass comes first so the arrays can be sized exactly; the second pass
			// fills them in the same enumeration order.
			foreach (Transform t in mGORoot.GetComponentsInChildren<Transform>())
			{
				if (t.gameObject.GetComponent<Renderer>() == null) {} 
				else
				{
					mselectedstr = t.gameObject.name;
					mselectName = getRealString(mselectedstr).ToLower();
					if(selectName == mselectName)
					{
						returnValue++;

					}
				}
			}

			MatArray = new Material[returnValue];
			mSelectedObjectArray = new GameObject[returnValue];

			pos = 0;
			foreach (Transform t in mGORoot.GetComponentsInChildren<Transform>())
			{
				if (t.gameObject.GetComponent<Renderer>() == null) {} 
				else
				{
					mselectedstr = t.gameObject.name;
					mselectName = getRealString(mselectedstr).ToLower();
					if(selectName == mselectName)
					{
						mSelectedObjectArray[pos] = t.gameObject;
						MatArray[pos] = t.gameObject.GetComponent<Renderer>().material;
						t.gameObject.GetComponent<Renderer>().material = HighlightedMat;

						pos++;
					}
				}
			}

			return 0;		
		}else{
			QuizCorrCount++;
			return 1;
		}
	}
	
	/// <summary>
	/// Undoes quiz marking: the pick gets its saved materials back, which also removes the red, and
	/// the highlighted answers get their originals back from MatArray.
	/// </summary>
	private void ClearQuizObjects()
	{
		if(mSelectedObject != null) 
		{
			mSelectedObject.GetComponent<Renderer>().materials = oldMats;
			mSelectedObject = null;
		}

		int i=0;
		if (mSelectedObjectArray != null) {
				foreach (GameObject e in mSelectedObjectArray)
				{
					e.GetComponent<Renderer>().material = MatArray[i];
					i++;
				}
				mSelectedObjectArray = null;
		}
	}

	/// <summary>
	/// Cleans a part name for table lookup. A final L or R is dropped together with the character
	/// before it, or a final space is dropped; then everything from the opening bracket on is cut,
	/// along with the character before the bracket. E.g. "Biceps brachii (long head) L" becomes
	/// "Biceps brachii". The name must not be empty, since its last character is read, and a
	/// bracket at index 0 is left in place.
	/// </summary>
	private string getRealString(string testName)
	{
		char lastChar; 
		string mNiceName = string.Empty;
		string mNiceNameFull = string.Empty;
		
		

		
		lastChar = testName[testName.Length - 1];
		if(lastChar == 'L' || lastChar == 'R')
		{
			mNiceNameFull = testName.Substring(0,testName.Length-2);
		}else if (lastChar == ' ')
		{
			mNiceNameFull = testName.Substring(0,testName.Length-1);
		}else{
			mNiceNameFull = testName;
		}
		
		int pID = -1;
		pID = mNiceNameFull.IndexOf("(");
		if(pID > 0)
		{
			mNiceName = mNiceNameFull.Substring(0, pID -1);
		}else{
			mNiceName = mNiceNameFull;
		}
		
		return mNiceName;
	}
	
	/// <summary>
	/// Fills the info window title and body for the current pick or, when a group is picked, its
	/// first member. The system is found by climbing the parents as in CheckSoundName, and the
	/// lookup text is the shown name mObjName in lower case. Bones and muscles use the
	/// getRealString rules; organs use their own passes. When nothing matches, the title is the
	/// lower-case name and the body says no information is available.
	/// </summary>
	private void DisplayInfo()
	{
		int i, mIndex, mmaxNum;
		char lastChar;
		string myString;
		string mobjName = mObjName.ToLower();
		scrollPosition = Vector2.zero;

		GameObject findObject = null;

		if(mSelectedObject != null)
		{
			findObject = mSelectedObject;
		}
		// A group takes priority over a single pick, because it is checked second.
		if(mSelectedObjectArray != null)
		{
			findObject =  mSelectedObjectArray[0];
		}
		if(findObject == null)
		{
			mdetail = "information is not available!";
			return;
		}

		int curSysID = -1;
		while(findObject.transform.parent != null)
		{
			GameObject hObject = findObject.transform.parent.gameObject;
			if(hObject.name == "Skeletal"){ curSysID = 0;break;}
			if(hObject.name == "Muscular") {curSysID = 1; break;}
			if(hObject.name == "Circulatory") {curSysID = 2; break;}
			if(hObject.name == "Digestive") {curSysID = 3; break;}
			if(hObject.name == "Nervous") {curSysID = 4; break;}
			if(hObject.name == "Respiratory") {curSysID = 6; break;}
			if(hObject.name == "Urogenital") {curSysID = 7; break;}
			if(hObject.name == "ear") {curSysID = 8; break;}

			findObject = hObject;
		}

		if(curSysID == 0)
		{
			mIndex = -1;
			mmaxNum=boneinfo.names.Length;
			myString = getRealString(mObjName).ToLower();
			for (i = 0; i < mmaxNum; i++) {
				string s = boneinfo.names[i].ToLower();
				if (myString == s) {
					mIndex = i;
					break;
				}
			}
			
			if (mIndex >= 0) {
				mBoxTitle = boneinfo.names[mIndex];
				mdetail = boneinfo.details[mIndex];
				return;
			}

			for (i = 0; i < mmaxNum; i++) {
				string s = boneinfo.names[i].ToLower();
				if (mobjName.Contains(s)) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				mBoxTitle = boneinfo.names[mIndex];
				mdetail = boneinfo.details[mIndex];
				return;
			}
		}
		
		if(curSysID == 1)
		{
			mIndex = -1;
			
			mmaxNum=muscleinfo.names.Length;
			myString = getRealString(mObjName).ToLower();
			for (i = 0; i < mmaxNum; i++) {
				string s = muscleinfo.names[i].ToLower();
				if (myString == s) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				mBoxTitle = muscleinfo.names[mIndex];
				mdetail = muscleinfo.details[mIndex];
				return;
			}
			
			

		}
		
		if( curSysID > 1)
		{
			mIndex = -1;

			mmaxNum=organinfo.names.Length;

			for (i = 0; i < mmaxNum; i++) {
				string s = organinfo.names[i].ToLower();
				if (mobjName == s) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				mBoxTitle = organinfo.names[mIndex];
				mdetail = organinfo.details[mIndex];
				return;
			}

			mmaxNum=organinfo.names.Length;

			// Organs strip a final l or r with the character before it, or a trailing space; e.g.
			// "kidney l" becomes "kidney" for the second pass.
			lastChar = mobjName[mobjName.Length - 1];
			if(lastChar == 'l' || lastChar == 'r')
			{
				myString = mobjName.Substring(0,mobjName.Length-2);
			}else if (lastChar == ' ')
			{
				myString = mobjName.Substring(0,mobjName.Length-1);
			}else{
				myString = mobjName;
			}

			for (i = 0; i < mmaxNum; i++) {
				string s = organinfo.names[i].ToLower();
				if (myString == s) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				mBoxTitle = organinfo.names[mIndex];
				mdetail = organinfo.details[mIndex];
				return;
			}
			

			
			for (i = 0; i < mmaxNum; i++) {
				string s = organinfo.names[i].ToLower();
				if (mobjName.Contains(s)) {
					mIndex = i;
					break;
				}
			}
			if (mIndex >= 0) {
				mBoxTitle = organinfo.names[mIndex];
				mdetail = organinfo.details[mIndex];
				return;
			}
			
		}

		mBoxTitle = mobjName;
		mdetail = "information is not available!";
	}
	
	
	/// <summary>
	/// Replaces the single pick with its grandparent group. The pick's materials are restored, then
	/// every active renderer under the grandparent is highlighted and recorded in
	/// mSelectedObjectArray, with its original material in MatArray; faded members get
	/// TransSelectMat so they stay see-through. The name and parent buttons are hidden, leaving
	/// only the chosen group level in the bar.
	/// </summary>
	private void SelectUpObjTwo()
	{
		mShowName = false;
		mShowUpName1 = false;
		
		if ( mSelectedObject == null ) 
			return;

		mSelectedObject.GetComponent<Renderer>().materials = oldMats;
		
		int i;
		
		GameObject mSelectedObjectUp = mSelectedObject.transform.parent.parent.gameObject;
		
		// Renderers are counted first because the arrays have a fixed size; both passes enumerate
		// in the same order.
		int Num = 0;
		// get count 
		foreach (Transform t in mSelectedObjectUp.GetComponentsInChildren<Transform>())
		{
			if(t.gameObject.GetComponent<Renderer>()!=null)
			{
				Num++;
			}
		}

		MatArray = new Material[Num];
		mSelectedObjectArray = new GameObject[Num];

		int pos = 0;
		
		foreach (Transform t in mSelectedObjectUp.GetComponentsInChildren<Transform>())
		{
			if (t.gameObject.GetComponent<Renderer>() == null) {} 
			else
			{
				mSelectedObjectArray[pos] = t.gameObject;
				MatArray[pos] = t.gameObject.GetComponent<Renderer>().material;
				
				int stNum = TransObjArr.Count;
				bool isTrans = false;
				for(i=0;i<stNum;i++)
				{
					if(t.gameObject.name == TransObjArr[i].name)
					{
						isTrans = true;
						break;
					}
				}	
				if(isTrans)
				{
					t.gameObject.GetComponent<Renderer>().material = TransSelectMat;
				}else{
					t.gameObject.GetComponent<Renderer>().material = HighlightedMat;
				}
				pos++;
			}
		}
		mSelectedObject = null;

	}
	/// <summary>
	/// Works like SelectUpObjTwo one level up: the parent group becomes the selection, and only the
	/// part name button is hidden.
	/// </summary>
	private void SelectUpObjOne()
	{
		mShowName = false;
		
		if ( mSelectedObject == null ) 
			return;
		mSelectedObject.GetComponent<Renderer>().materials = oldMats;
		
		int i;
		
		GameObject mSelectedObjectUp = mSelectedObject.transform.parent.gameObject;
		
		int Num = 0;

		foreach (Transform t in mSelectedObjectUp.GetComponentsInChildren<Transform>())
		{
			if(t.gameObject.GetComponent<Renderer>()!=null)
			{
				Num++;
			}
		}

		
		MatArray = new Material[Num];
		mSelectedObjectArray = new GameObject[Num];

		int pos = 0;
		
		foreach (Transform t in mSelectedObjectUp.GetComponentsInChildren<Transform>())
		{
			if (t.gameObject.GetComponent<Renderer>() == null) {} 
			else
			{
				mSelectedObjectArray[pos] = t.gameObject;
				MatArray[pos] = t.gameObject.GetComponent<Renderer>().material;
				
				int stNum = TransObjArr.Count;
				bool isTrans = false;
				for(i=0;i<stNum;i++)
				{
					if(t.gameObject.name == TransObjArr[i].name)
					{
						isTrans = true;
						break;
					}
				}	
				if(isTrans)
				{
					t.gameObject.GetComponent<Renderer>().material = TransSelectMat;
				}else{
					t.gameObject.GetComponent<Renderer>().material = HighlightedMat;
				}
				pos++;
			}
		}
		mSelectedObject = null;
	}
	/// <summary>
	/// Deactivates the pick or every member of the picked group. The selection is kept, so the
	/// solid button can bring the same parts back.
	/// </summary>
	private void HideObject()
	{
		int y = 0;

		if(mSelectedObject != null)
		{
			mSelectedObject.SetActive(false);

		}

		if(mSelectedObjectArray != null)
		{
			y = 0;
			foreach (GameObject e in mSelectedObjectArray)
			{
				e.SetActive(false);
				y++;
			}
		}

	}
	
	/// <summary>
	/// Reactivates the pick or group and undoes fading. A faded single pick gets HighlightedMat in
	/// every slot, and oldMats is refilled from its saved original in TransMatArr so it shows
	/// opaque once deselected; its entry then leaves both fade lists. Group members are handled the
	/// same way through MatArray.
	/// </summary>
	private void ShowObject()
	{
		int i, mindex;
		mindex = 0;
		int y = 0;
		
		if(mSelectedObject != null)
		{
			mSelectedObject.SetActive(true);
			mSelectedObject.GetComponent<Renderer>().material = HighlightedMat;

			int stNum = TransObjArr.Count;
			bool isTrans = false;
			for(i=0;i<stNum;i++)
			{
				if(mSelectedObject.name == TransObjArr[i].name)
				{
					isTrans = true;
					mindex = i;
					break;
				}
			}	

			if(isTrans)
			{
				Material[] matA = mSelectedObject.GetComponent<Renderer>().materials;
				for (int mii=0; mii < matA.Length; mii++) {
					
					matA[mii] = HighlightedMat;
					// Only one material per faded part is kept, so every slot of oldMats receives
					// that same material.
					oldMats[mii] = TransMatArr[mindex];
					
				}
				mSelectedObject.GetComponent<Renderer>().materials = matA;
				
				
				TransObjArr.RemoveAt(mindex);
				TransMatArr.RemoveAt(mindex);
			}
		}
		if(mSelectedObjectArray != null)
		{
			y = 0;
			foreach (GameObject e in mSelectedObjectArray)
			{
				e.SetActive(true);
				int stNum = TransObjArr.Count;
				bool isTrans = false;
				for(i=0;i<stNum;i++)
				{
					if(e.name == TransObjArr[i].name)
					{
						isTrans = true;
						mindex = i;
						break;
					}
				}	

				if(isTrans)
				{
					e.GetComponent<Renderer>().material = HighlightedMat;
					MatArray[y] = TransMatArr[mindex];
					TransObjArr.RemoveAt(mindex);
					TransMatArr.RemoveAt(mindex);
				}

				y++;
			}
		}

	}
	
	/// <summary>
	/// Marks the pick or the group as faded. A part not yet in TransObjArr, matched by name, is
	/// added with its original material (oldMats[0] or its MatArray entry). While selected it shows
	/// TransSelectMat, and its saved slot becomes Transparency so it stays see-through once
	/// deselected.
	/// </summary>
	private void FadeObject()
	{
		int i;
		
		if(mSelectedObject != null)
		{
			mSelectedObject.SetActive(true);
			
			int stNum = TransObjArr.Count;
			bool myadd = true;
			for(i=0;i<stNum;i++)
			{
				if(mSelectedObject.name == TransObjArr[i].name)
				{
					myadd = false;
					break;
				}
			}	
			
			if(myadd)
			{
				TransObjArr.Add(mSelectedObject);
				TransMatArr.Add(oldMats[0]);
			}
			
			Material[] matA = mSelectedObject.GetComponent<Renderer>().materials;
			for (int mii=0; mii < matA.Length; mii++) {
				
				matA[mii] = TransSelectMat;
				oldMats[mii] = Transparency;
				
			}
			mSelectedObject.GetComponent<Renderer>().materials=matA;
			
		}
		if(mSelectedObjectArray != null)
		{
			int y = 0;
			foreach (GameObject e in mSelectedObjectArray)
			{
				e.SetActive(true);
				
				int stNum = TransObjArr.Count;
				bool myadd = true;
				for(i=0;i<stNum;i++)
				{
					if(e.name == TransObjArr[i].name)
					{
						myadd = false;
						break;
					}
				}	
				
				if(myadd)
				{
					TransObjArr.Add(e);
					TransMatArr.Add(MatArray[y]);
				}
				
				e.GetComponent<Renderer>().material = TransSelectMat;
				MatArray[y] = Transparency;
				y++;
			}
		}
			
	}
	/// <summary>
	/// Returns the model to its starting state. It restores selection materials, clears both
	/// selections, puts back the original material of every faded part and empties the fade lists,
	/// makes Skeletal and Muscular fully active, and resets the camera. Other system groups keep
	/// their current visibility.
	/// </summary>
	public void ResetObject()
	{
		if(mSelectedObject != null)
		{
			mSelectedObject.GetComponent<Renderer>().material = oldMats[0];
		}

		int iii, mindex;
		if(mSelectedObjectArray != null)
		{
			iii = 0;
			foreach (GameObject e in mSelectedObjectArray)
			{
				e.GetComponent<Renderer>().material = MatArray[iii];
				iii++;
			}
		}
		
		mSelectedObject = null;
		mSelectedObjectArray = null;

		for(mindex = TransObjArr.Count, iii = 0; iii < mindex; iii++)
		{
			TransObjArr[iii].GetComponent<Renderer>().material = TransMatArr[iii];
		}
		TransObjArr.Clear();
		TransMatArr.Clear();
		
		mGORoot.transform.Find("Skeletal").gameObject.SetActiveRecursively(true); 
		MySetActiveRecursively(mGORoot.transform.Find("Muscular").gameObject,true);
		mTransform.ResetAll();
	}
	
	/// <summary>
	/// Sets the object and then each descendant, depth-first; iterating a Transform yields its
	/// direct children, inactive ones included.
	/// </summary>
	public static void MySetActiveRecursively(GameObject rootObject, bool active)
	{
		rootObject.SetActive(active);
		
		foreach (Transform childTransform in rootObject.transform)
		{
			MySetActiveRecursively(childTransform.gameObject, active);
		}
	}

	
	/// <summary>
	/// Removes from the fade lists every part whose ancestor chain contains an object named
	/// sysname, keeping the order and pairing of the rest. Materials are not changed here.
	/// </summary>
	public void ClearTransObj(string sysname)
	{
		int iiC, ccC,tempC;
		GameObject mytranObj, mparObj;
		bool isSub = false;
		
		List<GameObject> tranObjarr = null;
		List<Material> tranMatarr = null;

		tranObjarr = new List<GameObject>();
		tranMatarr = new List<Material>();
		
		tempC=0;
		ccC = TransObjArr.Count;
		for(iiC = 0; iiC < ccC;iiC++)
		{
			
			mytranObj = TransObjArr[iiC];
			isSub = false;
			while(mytranObj.transform.parent != null)
			{
				mparObj = mytranObj.transform.parent.gameObject;
				if(mparObj.name == sysname)
				{
					isSub = true;
					break;
				}
				mytranObj = mparObj;
			}
			
			if(!isSub)
			{
				tranObjarr.Add(TransObjArr[iiC]);
				tranMatarr.Add(TransMatArr[iiC]);
				tempC++;
			}
			
		}
		
		TransObjArr.Clear();
		TransMatArr.Clear();
			
		ccC=tranObjarr.Count;
		for(iiC = 0; iiC < ccC;iiC++)
		{
			TransObjArr.Add(tranObjarr[iiC]);
			TransMatArr.Add(tranMatarr[iiC]);
		}
		

		tranObjarr.Clear();
		tranMatarr.Clear();	
		
	}

	// in case of using mouse
	private void SelectObjectByMousePos()
	{
		// Mouse version of the touch picker: one raycast of up to 1000 units, then selection and
		// action lookup.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 1000)) 
		{
			GameObject selectedObject = hit.collider.gameObject;
			SelectedObject = selectedObject;
			Debug.Log(selectedObject.transform.position.ToString());
			GetActionNames();
		}
	}
	
	

	/// <summary>
	/// Picks the part under the touch with a ray of up to 1000 units. On a miss it retries 2 pixels
	/// left, right, below and above, in that order, and selects the first hit. Each hit goes
	/// through the SelectedObject setter, then GetActionNames updates the action button.
	/// </summary>
	private void SelectObjectByTouchPos()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 1000)) 
		{
			GameObject selectedObject = hit.collider.gameObject;
			SelectedObject = selectedObject;
			GetActionNames();
			return;
		}
	
		Vector2 touchPos = Input.GetTouch(0).position;
		Vector2 nearPos;
		nearPos.x = touchPos.x - 2;
		nearPos.y= touchPos.y;
		ray = Camera.main.ScreenPointToRay(nearPos);
		if(Physics.Raycast(ray, out hit, 1000)) 
		{
			GameObject selectedObject = hit.collider.gameObject;
			SelectedObject = selectedObject;
			GetActionNames();
			return;
		}

		nearPos.x = touchPos.x + 2;
		nearPos.y= touchPos.y;
		ray = Camera.main.ScreenPointToRay(nearPos);
		if(Physics.Raycast(ray, out hit, 1000)) 
		{
			GameObject selectedObject = hit.collider.gameObject;
			SelectedObject = selectedObject;
			GetActionNames();
			return;
		}

		nearPos.x = touchPos.x;
		nearPos.y= touchPos.y - 2;
		ray = Camera.main.ScreenPointToRay(nearPos);
		if(Physics.Raycast(ray, out hit, 1000)) 
		{
			GameObject selectedObject = hit.collider.gameObject;
			SelectedObject = selectedObject;
			GetActionNames();
			return;
		}

		nearPos.x = touchPos.x;
		nearPos.y= touchPos.y + 2;
		ray = Camera.main.ScreenPointToRay(nearPos);
		if(Physics.Raycast(ray, out hit, 1000)) 
		{
			GameObject selectedObject = hit.collider.gameObject;
			SelectedObject = selectedObject;
			GetActionNames();
			return;
		}
	}

	private void LoadMuscleObjects()
	{

	}
	/// <summary>
	/// Acts only on every tenth count: count 30 activates child 3 of the Muscular group with all
	/// its descendants, and counts 31 to 39 do nothing. Indexes at or past mMaxIndex are skipped,
	/// so mMaxIndex must not exceed the number of children.
	/// </summary>
	private void EnableMuscleObject()
	{
		if(mLoadIndex%10 != 0) return;
		int index = mLoadIndex/10;
		if ( index >= mMaxIndex ) 
			return;
		GameObject myMObj = mGORoot.transform.Find("Muscular").gameObject;
		Transform t = myMObj.transform.GetChild(index);
		MySetActiveRecursively(t.gameObject, true);

	}

	/// <summary>
	/// Deactivates only the direct children of the Muscular group; their descendants keep their own
	/// flags but are hidden along with them.
	/// </summary>
	public void UnLoadMuscleObjects()
	{
		GameObject myMObj = mGORoot.transform.Find("Muscular").gameObject;
		foreach (Transform t in myMObj.transform)
		{
			t.gameObject.SetActive(false);
		}
	}

	private void LoadObjects()
	{
		if(mLoadIndex%10 != 0) return;
		int index = mLoadIndex/10;
		if ( index >= mMaxIndex ) 
			return;
	}
	/// <summary>
	/// Destroys the direct children of the system group chosen by whichSystem, falling back to
	/// Circulatory for values other than 2, 3, 4, 6 and 7, then asks Unity to unload assets that
	/// nothing references any more. Destroy takes effect at the end of the frame.
	/// </summary>
	public void UnLoadObjects()
	{
		GameObject mainGO;
		if(whichSystem == 2)
		{
				mainGO = mGORoot.transform.Find("Circulatory").gameObject;
		}else if(whichSystem == 3)
		{
			mainGO = mGORoot.transform.Find("Digestive").gameObject;
		}else if(whichSystem == 4)
		{
			mainGO = mGORoot.transform.Find("Nervous").gameObject;
		}else if(whichSystem == 6)
		{
			mainGO = mGORoot.transform.Find("Respiratory").gameObject;
		}else if(whichSystem == 7)
		{
			mainGO = mGORoot.transform.Find("Urogenital").gameObject;
		}else{
			mainGO = mGORoot.transform.Find("Circulatory").gameObject;
		}
	
		
		foreach (Transform t in mainGO.transform)
		{
			Destroy(t.gameObject);
		}

		Resources.UnloadUnusedAssets();
	}
	

}
