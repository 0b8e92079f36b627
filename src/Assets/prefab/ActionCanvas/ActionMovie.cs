/*
 * Plays up to four action videos on a canvas, with one selector button per video. Start must run
 * before SetClipNames, which needs the player and the clip array. SetClipNames must run before
 * ButtonClick, which re-splits the stored name string. SetClipNames loads each clip by name and
 * plays the first one. ButtonClick switches the video, the caption and the red highlight together.
 * CloseButtonClick hides the canvas and returns to the main UI.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;


public class ActionMovie : MonoBehaviour {

    public GameObject ActionCanvas;
    public GameObject anatomyObjs;
    public GameObject mainUI;

    public GameObject rawImageV;
    public Text actionTxt;
    public Text NameTxt;
    public GameObject but1;
    public GameObject but2;
    public GameObject but3;
    public GameObject but4;
    public GameObject butclose;

    private VideoPlayer videoPlayer;
    private VideoClip[] clips;
    /// <summary>
    /// Slash-separated action names from the last SetClipNames call; ButtonClick re-splits this to
    /// pick its caption.
    /// </summary>
    private string actionnames;
    // Use this for initialization
    void Start () {

        // Red marks the selected button, so the first button starts out selected.
        but1.GetComponent<Image>().color = Color.red;
        videoPlayer = rawImageV.GetComponent<VideoPlayer>();
        // Four slots, one per selector button.
        clips = new VideoClip[4];
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void SetClipNames(string Name, string ActionNames)
    {
        Debug.Log("ActionMovie Canvas");

        Debug.Log(ActionNames);
        actionnames = ActionNames;
        int i;
        string path;
        // For example, "Walk/Run/Jump" gives three names, so num is 3 and the clips load from
        // "Video/Walk", "Video/Run" and "Video/Jump".
        string[] sarray = ActionNames.Split('/');
        int num = sarray.Length;
        if(num>4)
            num = 4;

        Debug.Log(ActionNames);
        for (i = 0; i < num; i++)
        {
            path= "Video/" + sarray[i];
            clips[i] = (VideoClip)Resources.Load(path);
        }

        videoPlayer.Stop();
        videoPlayer.clip = clips[0];
        videoPlayer.Play();


        actionTxt.text = sarray[0];
        NameTxt.text = Name;
        // All extra buttons are hidden first, then one is shown per loaded clip, so three names
        // show buttons 1 to 3.
        but2.SetActive(false);
        but3.SetActive(false);
        but4.SetActive(false);

        if (num == 2)
            but2.SetActive(true);
        if (num == 3)
        {
            but2.SetActive(true);
            but3.SetActive(true);
        }
        if (num == 4)
        {
            but2.SetActive(true);
            but3.SetActive(true);
            but4.SetActive(true);
        }

    }
    public void ButtonClick(int id)
    {

       string[] sarray1 = actionnames.Split('/');


       // Ids 1 to 3 select clips 0 to 2; any other id falls through to the fourth clip and
       // caption.
       if (id==1)
        {
            but1.GetComponent<Image>().color = Color.red;
            but2.GetComponent<Image>().color = Color.white;
            but3.GetComponent<Image>().color = Color.white;
            but4.GetComponent<Image>().color = Color.white;

            videoPlayer.Stop();
            videoPlayer.clip = clips[0];
            videoPlayer.Play();

            actionTxt.text = sarray1[0];
        }
        else if (id==2)
        {
            but1.GetComponent<Image>().color = Color.white;
            but2.GetComponent<Image>().color = Color.red;
            but3.GetComponent<Image>().color = Color.white;
            but4.GetComponent<Image>().color = Color.white;

            videoPlayer.Stop();
            videoPlayer.clip = clips[1];
            videoPlayer.Play();

            actionTxt.text = sarray1[1];
        }
        else if (id==3)
        {
            but1.GetComponent<Image>().color = Color.white;
            but2.GetComponent<Image>().color = Color.white;
            but3.GetComponent<Image>().color = Color.red;
            but4.GetComponent<Image>().color = Color.white;

            videoPlayer.Stop();
            videoPlayer.clip = clips[2];
            videoPlayer.Play();

            actionTxt.text = sarray1[2];
        }
        else
        {
            but1.GetComponent<Image>().color = Color.white;
            but2.GetComponent<Image>().color = Color.white;
            but3.GetComponent<Image>().color = Color.white;
            but4.GetComponent<Image>().color = Color.red;

            videoPlayer.Stop();
            videoPlayer.clip = clips[3];
            videoPlayer.Play();

            actionTxt.text = sarray1[3];
        }
    }
    public void CloseButtonClick()
    {
        ActionCanvas.SetActive(false);
        mainUI.SetActive(true);
        // The highlight is reset to the first button, matching the clip that is queued below.
        but1.GetComponent<Image>().color = Color.red;
        but2.GetComponent<Image>().color = Color.white;
        but3.GetComponent<Image>().color = Color.white;
        but4.GetComponent<Image>().color = Color.white;
        videoPlayer.Stop();
        videoPlayer.clip = clips[0];
        // Lets the engine free loaded assets that are no longer referenced.
        Resources.UnloadUnusedAssets();

    }
}
