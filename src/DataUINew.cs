using UnityEngine;

public class DataUINew : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        // Only the object named "closebutton" reacts to a click.
        if (gameObject.name == "closebutton")
        {
            BSAudio.playUI(Text.getAudioName("operate_back"));
            // Hides the parent panel, not just this button.
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }
}
