using UnityEngine;

/// <summary>
/// RaceUI Label writter
/// </summary>
public class RaceUI_LabelWriter : AbstractWidget {
    private float chatDelay = 0.03f;

    // label component
    private UILabel label;
    // text string to disply
    private string text;
    // number of visible characters
    private int strlen;
    // text custmize string index
    private int[] chatIndex;

    //时间相关
    private float time;
    private float timeinc;
    private int showLength;

    private UIEventListener.VoidDelegate onFinishChat;
    private bool suspend = false;

    public override void Start(){
        base.Start();
        label = gameObject.GetComponent<UILabel>();
    }

    /// <summary>
    /// run all the text in [one line], every [delay] 
    /// </summary>
    /// <param name="text">text string</param>
    public void Setup(string text, UIEventListener.VoidDelegate onFinishChat){
        this.text = text;
        this.strlen = this.text.Length; ;

        // make mark for real text
        chatIndex = new int[strlen];
        int k = 0;
        for (int i = 0; i < strlen; ) {
            if (this.text[i] == '[') {
                int j = i;
                if (this.text[i + 1] == '-') {
                    i = j + 3;
                } else {
                    i = j + 8;
                }
            } else {
                chatIndex[k++] = ++i;
            }
        }
        strlen = k;

        gameObject.SetActive(true);
        this.onFinishChat = onFinishChat;

        time = -1;
        showLength = 0;
        timeinc = 0;
        if (label != null) { label.text = string.Empty; }
    }

    private void Update() {
        if (text == null || suspend) { 
			return; 
		}
        float now = Time.realtimeSinceStartup;
        if (time > 0 && showLength < strlen) {
            timeinc += now - time;
            int nc = (int)(timeinc / chatDelay);
            if (nc > showLength) {
                showLength = nc > strlen ? strlen : nc;
                label.text = text.Substring(0, chatIndex[showLength - 1]);
                if (showLength == strlen) { 
					onFinishChat(selfObject); 
				}
            }
        }
        time = now;
    }

    /// <summary>
    /// whether play over
    /// </summary>
    public bool isWriteOver {
        get { return showLength == strlen; }
    }
    public void ShowAll(){
        time = 1;
    }
    /// <summary>
    /// stop play text
    /// </summary>
    public void Suspend() {
        suspend = true;
    }
    /// <summary>
    /// continue play text
    /// </summary>
    public void Continue() {
        suspend = false;
        time = Time.realtimeSinceStartup;
    }
}
