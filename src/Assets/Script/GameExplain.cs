using UnityEngine;
using UnityEngine.UI;
public class GameExplain : MonoBehaviour
{
    public Text UserID; 
    public Text GameExplainText;
    public Text QQTitleText;
    public Text QQText;
	// Start is called before the first frame update
    void Start()
    {
        // Texts are copied once at startup, so later changes to GlobalData do not show here.
        GameExplainText.text = GlobalData.gameExplain; QQTitleText.text = GlobalData.qqTitle; QQText.text = GlobalData.qqText; 
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnBtnUniClipboard()
    {
        // Copies whatever UserID currently displays.
        UniClipboard.SetText(UserID.text);
    }
}
