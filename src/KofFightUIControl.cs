using UnityEngine;

public class KofFightUIControl : BSScript {

    private UISlider HPLeft;
    private UISlider MPLeft;
    private UISlider HPRight;
    private UISlider MPRight;
    private GameObject skill1;
    private GameObject skill2;
    private GameObject skill3;
    private GameObject skill4;

    private void Start(){
        init();
    }

    /// <summary>
    /// Child lookups run once in Start; the Set methods below depend on these fields being assigned
    /// first.
    /// </summary>
    private void init(){
        HPLeft = this.Child<UISlider>("HPLeft");
        MPLeft = this.Child<UISlider>("MPLeft");
        HPRight = this.Child<UISlider>("HPRight");
        MPRight = this.Child<UISlider>("MPRight");
        skill1 = this.Child ("Skill1");
        skill2 = this.Child ("Skill2");
        skill3 = this.Child ("Skill3");
        skill4 = this.Child ("Skill4");
        // Each skill button gets its own handler, and assigning onClick replaces any handler
        // already on it.
        UIEventListener.Get (skill1).onClick = OnSkill1Click;
        UIEventListener.Get (skill2).onClick = OnSkill2Click;
        UIEventListener.Get (skill3).onClick = OnSkill3Click;
        UIEventListener.Get (skill4).onClick = OnSkill4Click;
    }

    /// <summary>
    /// Raises the skill1 click event.
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnSkill1Click(GameObject go){
        Debug.Log ("OnSkill1Click");
    }
    /// <summary>
    /// Raises the skill2 click event.
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnSkill2Click(GameObject go){
        Debug.Log ("OnSkill2Click");
    }
    /// <summary>
    /// Raises the skill3 click event.
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnSkill3Click(GameObject go){
        Debug.Log ("OnSkill3Click");
    }
    /// <summary>
    /// Raises the skill4 click event.
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnSkill4Click(GameObject go){
        Debug.Log ("OnSkill4Click");
    }


    /// <summary>
    /// Sets the own hp.
    /// </summary>
    /// <param name="curHp">Current hp.</param>
    /// <param name="maxHp">Max hp.</param>
    public void SetOwnHp(int curHp,int maxHp){
        // If maxHp is 0, the float division gives NaN or infinity instead of throwing, and the
        // slider receives that value.
        HPLeft.value = (float)curHp / (float)maxHp;
        // The text is written to a child named "Label" under the slider; the lookup runs on every
        // update.
        HPLeft.transform.FindChild ("Label").GetComponent<UILabel> ().text = "HP: " + curHp + "/" + maxHp;
    }

    /// <summary>
    /// Sets the own mp.
    /// </summary>
    /// <param name="curMp">Current mp.</param>
    /// <param name="maxMp">Max mp.</param>
    public void SetOwnMp(int curMp,int maxMp){
        // The same zero-maximum rule as the HP bar applies to maxMp.
        MPLeft.value = (float)curMp / (float)maxMp;
        MPLeft.transform.FindChild ("Label").GetComponent<UILabel> ().text = "MP: " + curMp + "/" + maxMp;
    }

    /// <summary>
    /// Sets the enemy hp.
    /// </summary>
    /// <param name="curHp">Current hp.</param>
    /// <param name="maxHp">Max hp.</param>
    public void SetEnemyHp(int curHp,int maxHp){
        // The right-hand bars show the enemy and the left-hand bars show the player's own side.
        HPRight.value = (float)curHp / (float)maxHp;
        HPRight.transform.FindChild ("Label").GetComponent<UILabel> ().text = "HP: " + curHp + "/" + maxHp;
    }

    /// <summary>
    /// Sets the enemy mp.
    /// </summary>
    /// <param name="curMp">Current mp.</param>
    /// <param name="maxMp">Max mp.</param>
    public void SetEnemyMp(int curMp,int maxMp){
        MPRight.value = (float)curMp / (float)maxMp;
        MPRight.transform.FindChild ("Label").GetComponent<UILabel> ().text = "MP: " + curMp + "/" + maxMp;
    }

}
