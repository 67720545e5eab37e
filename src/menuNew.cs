using UnityEngine;


public class menuNew : MonoBehaviour {
    public GameObject zhandoumenu;
	// Use this for initialization
	void Start () {
        // The menu is found three levels up and stays hidden until this button pauses the game.
        zhandoumenu = gameObject.transform.parent.parent.parent.Find("operation").gameObject;
        zhandoumenu.SetActive(false);
      
	}
	
	// Update is called once per frame
	void Update () {

	}
    void OnClick()
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));
        PlayerGame.getCurrentGame().pauseGame();
        zhandoumenu.SetActive(true);
    }

}
