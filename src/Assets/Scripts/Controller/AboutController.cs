/*
 * Runs the About screen. Awake hands its handlers to AboutView before the view's Start binds them,
 * and Create builds the screen from its prefab and returns this controller.
 */
using UnityEngine;
using System;

public class AboutController : AbstractController {

	AboutView mView;

	double lastTime=0l,currTime;
    int backTime = 0;

	// Use this for initialization
	void Awake () {
		mView = GetComponent<AboutView> ();
		mView.del_back = this.Back;
        mView.lblt_share = Share;
        mView.wid_feedback = FeedBack;
        mView.wid_http = Http;
	}
	
	void Start () {
	
	}

    public override void Back(GameObject g){
		Remove (); 
	}

    void Share(GameObject g)
    {
        System.DateTime dateTime = System.DateTime.Now;
        currTime = new TimeSpan(dateTime.Ticks).TotalMilliseconds;
        // Taps less than 500 ms apart build a streak, and a slower tap resets it to 0. The first
        // tap always resets because lastTime starts at 0. The eleventh quick tap in a row brings
        // the streak to 10 and shows the hint, and so does every later quick tap.
        if (currTime - lastTime < 500)
        {
            backTime++;
        }
        else {
            backTime = 0;
        }
        if (backTime >= 10) {
            mView.SetHint("wander");
        }
        lastTime = currTime; 
    }

    void FeedBack(GameObject g) {
        PlatformUtil.ShowFeedBack();
    }

    void Http(GameObject g) {
        Application.OpenURL("http://" + Constant.http);
    }

    public static AbstractController Create(){
        GameObject prefab = (GameObject)GameObject.Instantiate (Resources.Load ("Prefab/View/ViewAbout"));
        return prefab.GetComponent<AboutController> ();
    }
}
