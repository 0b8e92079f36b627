/*
 * Maps an English part name from the model to a French, Spanish or German name and description.
 * The lookup reads parallel arrays held in nine per-language data objects for bones, muscles and
 * organs. TranslateName finds the body system by walking up the selected object's ancestors, picks
 * the table for that system and language, and tries an exact match on a cleaned name before looser
 * matches. TranslateQuizName does the same for a name string and an explicit system ID.
 * getRealString supplies the cleaned name. A language other than FR, SP or DE falls back to the
 * French tables.
 */
using UnityEngine;

public class Translate 
{
	/// <summary>
	/// Lookups find an index in namesEN and read the foreign name and detail arrays at that same
	/// index. Those arrays must therefore line up entry for entry and be at least as long as
	/// namesEN.
	/// </summary>
	BoneDataFR boneInfoDetailFR;
	BoneDataES boneInfoDetailES;
	BoneDataDE boneInfoDetailDE;
	MuscleDataFR muscleInfoDetailFR;
	MuscleDataES muscleInfoDetailES;
	MuscleDataDE muscleInfoDetailDE;
	OrganDataFR organInfoDetailFR;
	OrganDataES organInfoDetailES;
	OrganDataDE organInfoDetailDE;

	/// <summary>
	/// All nine tables are built once here and reused by every lookup.
	/// </summary>
	public Translate ()
	{
		boneInfoDetailFR = new BoneDataFR();
		boneInfoDetailES = new BoneDataES();
		boneInfoDetailDE = new BoneDataDE();
		muscleInfoDetailFR = new MuscleDataFR();
		muscleInfoDetailES = new MuscleDataES();
		muscleInfoDetailDE = new MuscleDataDE();
		organInfoDetailFR = new OrganDataFR();
		organInfoDetailES = new OrganDataES();
		organInfoDetailDE = new OrganDataDE();
	}

	/// <summary>
	/// Returns a two-element array holding the translated name, then the detail text. Only
	/// ancestors are examined, never the object's own name. Parent names must match exactly,
	/// including case, and the nearest matching ancestor wins. If none matches, mSystemIndex stays
	/// -1 and the fallback result is returned.
	/// </summary>
	public string[] TranslateName(GameObject SelectedObject, int WhichLang)
	{
		string tmp = SelectedObject.name.ToLower();

		int mSystemIndex = -1;
		GameObject gotmp = SelectedObject;
		while (true) {
			//if parent exists...
			if (gotmp.transform.parent != null){
				GameObject goParent = gotmp.transform.parent.gameObject;
				
				if (goParent.name == "Skeletal") {
					mSystemIndex = 0;
					break;
				}else if (goParent.name == "Muscular") {
					mSystemIndex = 1;
					break;
				}else if (goParent.name == "Circulatory") {
					mSystemIndex = 2;
					break;
				}else if (goParent.name == "Digestive") {
					mSystemIndex = 3;
					break;
				}else if (goParent.name == "Nervous") {
					mSystemIndex = 4;
					break;
				}else if (goParent.name == "Respiratory") {
					// No ancestor name maps to 5, and every index above 1 uses the organ tables.
					mSystemIndex = 6;
					break;					
				}else if (goParent.name == "Urogenital") {
					mSystemIndex = 7;
					break;					
				}else if (goParent.name == "ear") {
					mSystemIndex = 8;
					break;					
				}else{
					gotmp = goParent;
				}		
			}
			else{
				break;
			}
		}
		
		if (mSystemIndex == 0) {
			string[] tmpNamesEN;
			string[] tmpNamesForeignLang;
			string[] tmpDetailsForeignLang;

			if (WhichLang == (int)LANG.FR) {
				tmpNamesEN = boneInfoDetailFR.namesEN;
				tmpNamesForeignLang = boneInfoDetailFR.namesFR;
				tmpDetailsForeignLang = boneInfoDetailFR.detailsFR;
			} else if (WhichLang == (int)LANG.SP) {
				tmpNamesEN = boneInfoDetailES.namesEN;
				tmpNamesForeignLang = boneInfoDetailES.namesES;
				tmpDetailsForeignLang = boneInfoDetailES.detailsES;
			} else if (WhichLang == (int)LANG.DE) {
				tmpNamesEN = boneInfoDetailDE.namesEN;
				tmpNamesForeignLang = boneInfoDetailDE.namesDE;
				tmpDetailsForeignLang = boneInfoDetailDE.detailsDE;
			} else {
				tmpNamesEN = boneInfoDetailFR.namesEN;
				tmpNamesForeignLang = boneInfoDetailFR.namesFR;
				tmpDetailsForeignLang = boneInfoDetailFR.detailsFR;
			}

			int index = -1;
			int arraylen = tmpNamesEN.Length;

			// Example: a name 'femur_l' cleans to 'femur', which matches an entry 'Femur' because
			// both sides are compared in lowercase.
			string realname = getRealString (tmp).ToLower ();

			for (int i = 0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (realname == tmpstr) {
					index = i;
					break;
				}
			}
			if (index >= 0) {
				string[] tmpResult = new string[2];
				tmpResult [0] = tmpNamesForeignLang [index];
				tmpResult [1] = tmpDetailsForeignLang [index];
				return tmpResult;
			}
			
			// Fallback on the raw lowercased name. The first English entry in array order that
			// appears anywhere in the name wins, so a shorter entry listed earlier takes
			// precedence over a longer one.
			for (int i=0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if ( tmp.ToLower().Contains(tmpstr)) {
					index = i;
					break;
				}
			}
			
			if (index >= 0) {
				string[] tmpResult = new string[2];
				tmpResult [0] = tmpNamesForeignLang [index];
				tmpResult [1] = tmpDetailsForeignLang [index];
				return tmpResult;
			}
		}

		// Muscles use only the exact cleaned-name match; no substring pass follows.
		if (mSystemIndex == 1) {
			string[] tmpNamesEN;
			string[] tmpNamesForeignLang;
			string[] tmpDetailsForeignLang;
			
			if (WhichLang == (int)LANG.FR) {
				tmpNamesEN = muscleInfoDetailFR.namesEN;
				tmpNamesForeignLang = muscleInfoDetailFR.namesFR;
				tmpDetailsForeignLang = muscleInfoDetailFR.detailsFR;
			} else if (WhichLang == (int)LANG.SP) {
				tmpNamesEN = muscleInfoDetailES.namesEN;
				tmpNamesForeignLang = muscleInfoDetailES.namesES;
				tmpDetailsForeignLang = muscleInfoDetailES.detailsES;
			} else if (WhichLang == (int)LANG.DE) {
				tmpNamesEN = muscleInfoDetailDE.namesEN;
				tmpNamesForeignLang = muscleInfoDetailDE.namesDE;
				tmpDetailsForeignLang = muscleInfoDetailDE.detailsDE;
			} else {
				tmpNamesEN = muscleInfoDetailFR.namesEN;
				tmpNamesForeignLang = muscleInfoDetailFR.namesFR;
				tmpDetailsForeignLang = muscleInfoDetailFR.detailsFR;
			}

			int index = -1;
			int arraylen = tmpNamesEN.Length;

			string realname = getRealString (tmp).ToLower ();

			for (int i = 0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (realname == tmpstr) {
					index = i;
					break;
				}
			}
			
			if (index >= 0) {
				string[] tmpResult = new string[2];
				tmpResult [0] = tmpNamesForeignLang [index];
				tmpResult [1] = tmpDetailsForeignLang [index];
				return tmpResult;
			}
		}

		// Organ lookup starts from the raw lowercased name, not from getRealString's result.
		if (mSystemIndex > 1) {
			
			string[] tmpNamesEN;
			string[] tmpNamesForeignLang;
			string[] tmpDetailsForeignLang;
			
			if (WhichLang == (int)LANG.FR) {
				tmpNamesEN = organInfoDetailFR.namesEN;
				tmpNamesForeignLang = organInfoDetailFR.namesFR;
				tmpDetailsForeignLang = organInfoDetailFR.detailsFR;
			} else if (WhichLang == (int)LANG.SP) {
				tmpNamesEN = organInfoDetailES.namesEN;
				tmpNamesForeignLang = organInfoDetailES.namesES;
				tmpDetailsForeignLang = organInfoDetailES.detailsES;
			} else if (WhichLang == (int)LANG.DE) {
				tmpNamesEN = organInfoDetailDE.namesEN;
				tmpNamesForeignLang = organInfoDetailDE.namesDE;
				tmpDetailsForeignLang = organInfoDetailDE.detailsDE;
			} else {
				tmpNamesEN = organInfoDetailFR.namesEN;
				tmpNamesForeignLang = organInfoDetailFR.namesFR;
				tmpDetailsForeignLang = organInfoDetailFR.detailsFR;
			}
			
			int index = -1;
			int arraylen = tmpNamesEN.Length;
			for (int i = 0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (tmp == tmpstr) {
					index = i;
					break;
				}
			}

			if (index >= 0) {
				string[] tmpResult = new string[2];
				tmpResult [0] = tmpNamesForeignLang [index];
				tmpResult [1] = tmpDetailsForeignLang [index];
				return tmpResult;
			}			

			arraylen = tmpNamesEN.Length;
			char lastChar = tmp [tmp.Length - 1];
			string tmp2;
			// Unlike getRealString, this drops two characters whenever the last one is 'l' or 'r',
			// without checking the character before. 'heart_l' becomes 'heart', but 'bladder'
			// becomes 'bladd', so whole names rely on the exact pass above.
			if (lastChar == 'l' || lastChar == 'r') {
				tmp2 = tmp.Substring (0, tmp.Length - 2);	//remove _l or _r
			}else if (lastChar == ' ') {
				tmp2 = tmp.Substring (0, tmp.Length - 1);
			}else {
				tmp2 = tmp;
			}

			for (int i = 0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (tmp2 == tmpstr) {
					index = i;
					break;
				}
			}
			
			if (index >= 0) {
				string[] tmpResult = new string[2];
				tmpResult [0] = tmpNamesForeignLang [index];
				tmpResult [1] = tmpDetailsForeignLang [index];
				return tmpResult;
			}
			
			for (int i=0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if ( tmp.Contains(tmpstr)) {
					index = i;
					break;
				}
			}
			
			if (index >= 0) {
				string[] tmpResult = new string[2];
				tmpResult [0] = tmpNamesForeignLang [index];
				tmpResult [1] = tmpDetailsForeignLang [index];
				return tmpResult;
			}			
		}

		// Reached when nothing matched or no system was found. The lowercased object name is
		// returned with a fixed notice as its detail.
		string[] tmpResult2 = new string[2];
		tmpResult2 [0] = tmp;
		tmpResult2 [1] = "information is not available!";
		return tmpResult2;
	}

	/// <summary>
	/// Returns only a translated name, or testName unchanged if nothing matches. mQuizSystemID 0
	/// selects bones, 1 muscles, and any other value organs, matching TranslateName's indices.
	/// </summary>
	public string TranslateQuizName(string testName, int mQuizSystemID, int WhichLang)
	{
		string tg = string.Empty;

		if (mQuizSystemID == 0) {
			string[] tmpNamesEN;
			string[] tmpNamesForeignLang;
			
			if (WhichLang == (int)LANG.FR) {
				tmpNamesEN = boneInfoDetailFR.namesEN;
				tmpNamesForeignLang = boneInfoDetailFR.namesFR;
			} else if (WhichLang == (int)LANG.SP) {
				tmpNamesEN = boneInfoDetailES.namesEN;
				tmpNamesForeignLang = boneInfoDetailES.namesES;
			} else if (WhichLang == (int)LANG.DE) {
				tmpNamesEN = boneInfoDetailDE.namesEN;
				tmpNamesForeignLang = boneInfoDetailDE.namesDE;
			} else {
				tmpNamesEN = boneInfoDetailFR.namesEN;
				tmpNamesForeignLang = boneInfoDetailFR.namesFR;
			}
			
			int index = -1;
			int arraylen = tmpNamesEN.Length;

			string realname = getRealString (testName).ToLower ();
			
			for (int i = 0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (realname == tmpstr) {
					index = i;
					break;
				}
			}
			
			if (index >= 0) {
				tg = tmpNamesForeignLang [index];
				return tg;
			}
			
			// Unlike TranslateName, a substring hit returns the whole lowercased test name with
			// only the matched English part replaced. For example, 'left femur' with entry 'femur'
			// keeps 'left ' in front of the foreign name.
			for (int i=0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (testName.ToLower ().Contains (tmpstr)) {
					index = i;
					tg = testName.ToLower ().Replace (tmpstr, tmpNamesForeignLang [index]);
					break;
				}
			}	
			if (index >= 0) {
				return tg;
			}		
		}else if (mQuizSystemID == 1) {

			string[] tmpNamesEN;
			string[] tmpNamesForeignLang;
			
			if (WhichLang == (int)LANG.FR) {
				tmpNamesEN = muscleInfoDetailFR.namesEN;
				tmpNamesForeignLang = muscleInfoDetailFR.namesFR;
			} else if (WhichLang == (int)LANG.SP) {
				tmpNamesEN = muscleInfoDetailES.namesEN;
				tmpNamesForeignLang = muscleInfoDetailES.namesES;
			} else if (WhichLang == (int)LANG.DE) {
				tmpNamesEN = muscleInfoDetailDE.namesEN;
				tmpNamesForeignLang = muscleInfoDetailDE.namesDE;
			} else {
				tmpNamesEN = muscleInfoDetailFR.namesEN;
				tmpNamesForeignLang = muscleInfoDetailFR.namesFR;
			}
			
			int index = -1;
			int arraylen = tmpNamesEN.Length;

			string realname = getRealString (testName).ToLower ();
			
			for (int i = 0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (realname == tmpstr) {
					index = i;
					break;
				}
			}
			if (index >= 0) {
				tg = tmpNamesForeignLang [index];
				return tg;
			}
		}else {
			string[] tmpNamesEN;
			string[] tmpNamesForeignLang;
			
			if (WhichLang == (int)LANG.FR) {
				tmpNamesEN = organInfoDetailFR.namesEN;
				tmpNamesForeignLang = organInfoDetailFR.namesFR;
			} else if (WhichLang == (int)LANG.SP) {
				tmpNamesEN = organInfoDetailES.namesEN;
				tmpNamesForeignLang = organInfoDetailES.namesES;
			} else if (WhichLang == (int)LANG.DE) {
				tmpNamesEN = organInfoDetailDE.namesEN;
				tmpNamesForeignLang = organInfoDetailDE.namesDE;
			} else {
				tmpNamesEN = organInfoDetailFR.namesEN;
				tmpNamesForeignLang = organInfoDetailFR.namesFR;
			}
			
			int index = -1;
			int arraylen = tmpNamesEN.Length;
			// testName is compared as given, without ToLower. Only an already lowercase name can
			// match the lowercased entries, here and in the passes below.
			for (int i = 0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (testName == tmpstr) {
					index = i;
					break;
				}
			}
			if (index >= 0) {
				tg = tmpNamesForeignLang [index];
				return tg;
			}
			
			arraylen = tmpNamesEN.Length;
			char lastChar = testName [testName.Length - 1];
			string tmp2;
			// This strip also drops two characters whenever the name ends in 'l' or 'r', just as
			// the organ pass in TranslateName does.
			if (lastChar == 'l' || lastChar == 'r') {
				tmp2 = testName.Substring (0, testName.Length - 2);		// remove _l or _r
			}else if (lastChar == ' ') {
				tmp2 = testName.Substring (0, testName.Length - 1);	// remove one space.
			}else {
				tmp2 = testName;
			}
			
			for (int i = 0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (tmp2 == tmpstr) {
					index = i;
					break;
				}
			}
			
			if (index >= 0) {
				tg = tmpNamesForeignLang [index];
				return tg;
			}
			
			for (int i=0; i < arraylen; ++i) {
				string tmpstr = tmpNamesEN [i].ToLower ();
				if (testName.Contains (tmpstr)) {
					index = i;
					break;
				}
			}	
			
			if (index >= 0) {
				tg = tmpNamesForeignLang[index];
				return tg;
			}		
		}

		// Unmatched names come back in their original case.
		tg = testName;
		return tg;
	}

	/// <summary>
	/// Needs a non-empty name, and two or more characters when it ends in 'l' or 'r', because it
	/// indexes back from the end. A side suffix is removed only if the character before it is not a
	/// letter, so 'femur_l' becomes 'femur' but 'ulnar' stays whole.
	/// </summary>
	private string getRealString(string testName)
	{
		string realname = string.Empty;
		string tmpptn = string.Empty;
		char lastChar = testName [testName.Length - 1];
		if ((lastChar == 'l' || lastChar == 'r') && !char.IsLetter (testName [testName.Length - 2])) {
			tmpptn = testName.Substring(0, testName.Length - 2);	//remove _l or _r
		}else if (lastChar == ' ') {
			tmpptn = testName.Substring (0, testName.Length - 1);
		}else{
			tmpptn = testName;
		}
		
		int sindex = -1;
		sindex = tmpptn.IndexOf ("(");
		// Cuts before the character preceding the first '(', which drops a separating space:
		// 'radius (1)' gives 'radius'. The suffix strip above acts only at the very end, so
		// 'ulna_r (1)' becomes 'ulna_r'. A '(' at index 0 leaves the name unchanged.
		if (sindex > 0) {
			realname = tmpptn.Substring(0, sindex-1);
		}else{
			realname = tmpptn;
		}
		return realname;
	}
}
