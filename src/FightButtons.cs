using UnityEngine;

/// <summary>
/// One hero's ultimate button on the fight screen (Panel/Skill1..4): a click casts the ultimate
/// of the hero in that slot.
/// </summary>
public class HeroFightUINew : MonoBehaviour
{
    void OnClick()
    {
        PlayerGame.getCurrentGame().castUltimateSkill(int.Parse(gameObject.name.Replace("Skill", string.Empty)) - 1);
    }
}

/// <summary>
/// One hero's portrait on the fight screen (Panel/leader1..4); a click makes that hero the
/// team's leader.
/// </summary>
public class LeaderFightUINew : MonoBehaviour
{
    void OnClick()
    {
        PlayerGame.getCurrentGame().switchTeamLeader(int.Parse(gameObject.name.Replace("leader", string.Empty)) - 1);
    }
}

/// <summary>The team-mode toggle (Panel/teamMode): the team fights together while it is checked.</summary>
public class TeamMode : MonoBehaviour
{
    void Start()
    {
        UIToggle toggle = GetComponent<UIToggle>();
        toggle.value = PlayerGame.getCurrentGame().teamMode;
        toggle.onChange.Add(new EventDelegate(() => PlayerGame.getCurrentGame().teamMode = toggle.value));
    }
}

/// <summary>The "next level" arrow: a click sends the team on to the next stage.</summary>
public class NextStageNew : MonoBehaviour
{
    void OnClick()
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));
        PlayerGame.getCurrentGame().goNextStage();
    }
}

/// <summary>
/// The pause menu the fight's menu button shows: "continue" goes on with the fight, "exit" gives
/// it up (a loss).
/// </summary>
public class OperationButtonNew : MonoBehaviour
{
    public void UpdateUI()
    {
        UIEventListener.Get(GoUtil.child(gameObject, "continue")).onClick = go =>
        {
            gameObject.SetActive(false);
            PlayerGame.getCurrentGame().continueGame();
        };
        UIEventListener.Get(GoUtil.child(gameObject, "exit")).onClick = go =>
        {
            gameObject.SetActive(false);
            PlayerGame.getCurrentGame().continueGame();
            PlayerGame.getCurrentGame().closeGame(true);
        };
    }
}

/// <summary>The chat lines shown during a fight in the levels whose type the battle config lists.</summary>
public class FightUIShowChat : MonoBehaviour
{
}

/// <summary>
/// The buttons of the result panels, by name: the data buttons show the fight's damage panel
/// ("Data Panel" of the fight screen); the lose panel's others leave the fight for home (the hero,
/// skill and equipment upgrades are made there).
/// </summary>
public class WinUINew : MonoBehaviour
{
    void OnClick()
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));
        AddScriptForFightUINew.Instance.dataPanel.SetActive(true);
    }
}

public class LoseUINew : MonoBehaviour
{
    void OnClick()
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));
        if (gameObject.name == "DataButton")
        {
            AddScriptForFightUINew.Instance.dataPanel.SetActive(true);
            return;
        }
        UIManager.backToHomeEverywhere();
    }
}
