/*
 * Shows a read-only profile of one hero by job id. refreshAllPanelById stores the id, resets the
 * selected skill to the first and then lays out either both halves or only the left half,
 * depending on the id. The left half shows level, name, star count, occupation icon and a freshly
 * built 3D model. The right half shows the title, description, four skill icons and the name and
 * text of the selected skill. Every value is read from a PlayerHeroData rebuilt from heroId on
 * each access, and clicking a skill redraws only the right half.
 */
using UnityEngine;

public class AtlasHeroInfoPanel : MonoBehaviour {
    public static AtlasHeroInfoPanel instance;

    UILabel lvLabel;
    UILabel nameLabel;
    UILabel titleLabel;

    GameObject closeBtn;
    GameObject model;
    UISprite[] stars;

    UILabel heroInfoLable;
    UILabel skillDesLabel;
    GameObject skillClickEffect;
    UILabel skillName;
    UISprite occupationIcon;

    /// <summary>
    /// Set only by refreshAllPanelById; every refresh reads it through currentHeroData.
    /// </summary>
    int heroId;

    /// <summary>
    /// Zero-based index into skillGo; the matching SkillColumn value is this index plus one.
    /// </summary>
    int currentSkillIndex;
    GameObject[] skillGo = new GameObject[4];
    UISprite[] skillSprites = new UISprite[4];

    GameObject leftPanel;
    GameObject rightPanel;

    /// <summary>
    /// Builds a new PlayerHeroData from heroId on every read, so a single refresh method may create
    /// several of them, and none is kept.
    /// </summary>
    PlayerHeroData currentHeroData
    {
        get
        {
            return PlayerHeroData.createPlayerHeroData(heroId, 0, 0);
        }
    }


    void Awake()
    {
        if (null == instance)
        {
            instance = this;
        }
        initGameObject();
    }

    void initGameObject()
    {
        leftPanel = transform.FindChild("LeftPanel").gameObject;
        rightPanel = transform.FindChild("RightPanel").gameObject;

        lvLabel = transform.FindChild("LeftPanel/LvLabel").GetComponent<UILabel>();
        nameLabel = transform.FindChild("LeftPanel/NameLabel").GetComponent<UILabel>();
        titleLabel = transform.FindChild("RightPanel/TitleLabel").GetComponent<UILabel>();

        model = transform.FindChild("LeftPanel/HeroModel/Model").gameObject;
        closeBtn = transform.FindChild("CloseBtn").gameObject;
        stars = transform.FindChild("LeftPanel/HeroModel/Stars").GetComponentsInChildren<UISprite>();

        heroInfoLable = transform.FindChild("RightPanel/HeroSkillInfo/HeroInfoLabel").GetComponent<UILabel>();
        skillDesLabel = transform.FindChild("RightPanel/HeroSkillInfo/Scroll View/SkillInfoLabel").GetComponent<UILabel>();

        occupationIcon = transform.FindChild("LeftPanel/OccupationIcon").GetComponent<UISprite>();

        // The children must be named Skill1 to Skill4, because skillClick later parses this digit
        // back out of the clicked object's name.
        for (int i = 0; i < 4; i++)
        {
            int index = i + 1;
            string skillPath = "RightPanel/Skills/Skill" + index;
            skillGo[i] = transform.FindChild(skillPath).gameObject;
            UIEventListener.Get(skillGo[i]).onClick = skillClick;

            string iconPath = "RightPanel/Skills/Skill" + index + "/icon";
            skillSprites[i] = transform.FindChild(iconPath).GetComponent<UISprite>();
        }
        skillClickEffect = transform.FindChild("RightPanel/Skills/checkEffect").gameObject;

        UIEventListener.Get(closeBtn).onClick = closeBtnClick;

        skillName = transform.FindChild("RightPanel/HeroSkillInfo/SkillNameLabel").GetComponent<UILabel>();
    }

    void OnEnable()
    {
    }
    void OnDisable()
    {

    }


    public void refreshAllPanelById(int id)
    {
        heroId = id;
        currentSkillIndex = 0;
        setPanelAndRefresh();
    }

    void refreshLeftPanel()
    {
        refreshLvLabel();
        refreshNameLabel();
        refreshHeroModel();
        refreshHeroStar();
        refreshOccupation();
    }
    void refreshLvLabel()
    {
        lvLabel.text = Text.getText("Lv") + currentHeroData.getLevel();
    }
    void refreshNameLabel()
    {
        nameLabel.text = currentHeroData.getJobConfig().name;
        nameLabel.color = UIFunc.getHeroNameColor(currentHeroData.getMobConfig());
    }
    /// <summary>
    /// Clears the model mount's old children first so that repeated opens do not stack models.
    /// Unity's Destroy takes effect at frame end, so the old children still exist during the rest
    /// of this call.
    /// </summary>
    public void refreshHeroModel()
    {
        foreach (Transform t in model.transform)
        {
            Destroy(t.gameObject);
        }
        GameObject heroModel;
        JobConfig job;
        // With no prefab for heroId, both the model and its height offset fall back to job 1's
        // prefab and job config.
        if (HeroResource.getHeroPrefeb(heroId) == null)
        {
            heroModel = GameObject.Instantiate(HeroResource.getHeroPrefeb(1));
            job = JobTable.getJobById(1);
        }
        else
        {
            heroModel = GameObject.Instantiate(HeroResource.getHeroPrefeb(heroId));
            job = JobTable.getJobById(heroId);
        }
        heroModel.transform.parent = model.transform;
        heroModel.transform.localPosition = Vector3.zero;
        // Raises the model by the job's PositionCorrection after zeroing its local position.
        heroModel.transform.localPosition += new Vector3(0, job.PositionCorrection, 0);
        heroModel.transform.localScale = Vector3.one;
        heroModel.transform.localRotation = new Quaternion(0, -180, 0, 0);
        // Layer 5 is Unity's built-in UI layer. Only the root and its direct children are moved to
        // it; deeper descendants keep their own layer.
        heroModel.layer = 5;
        foreach (Transform t in heroModel.transform)
        {
            t.gameObject.layer = 5;
        }
    }

    void refreshHeroStar()
    {
        // Shows the first activeStar sprites and hides the rest; for example, activeStar 3 with
        // five sprites leaves indices 0 to 2 visible.
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].gameObject.SetActive(i < currentHeroData.getJobConfig().activeStar);
        }
    }

    public void refreshOccupation()
    {
        occupationIcon.spriteName = currentHeroData.getOccupatinIconName(false);
    }

    void refreshRightPanel()
    {
        refreshSkillClickEffect();
        refreshSkillDes();
        refreshSkillName();
        refreshHeroDescription();
        refreshSkillSprite();
        refreshTitleLabel();
    }
    void refreshTitleLabel()
    {
        titleLabel.text = currentHeroData.getJobConfig().name;
        titleLabel.color = UIFunc.getHeroNameColor(currentHeroData.getMobConfig());
    }

    void refreshHeroDescription()
    {
        heroInfoLable.text = currentHeroData.getDescription();
    }
    void refreshSkillSprite()
    {
        for (int i = 0; i < skillSprites.Length; i++)
        {
            // Slot i shows the icon of skill column i+1, so all four icons are set whichever skill
            // is selected.
            skillSprites[i].spriteName = IconTable.getIcon(currentHeroData.getSkillConfig((SkillColumn)(i + 1)).iconId);
        }
    }
    void refreshSkillDes()
    {
        skillDesLabel.text = currentHeroData.getSkillConfig(getCurrentSkillColumn()).getSkillDescript();
    }
    void refreshSkillClickEffect()
    {
        // Moves the selection marker onto the chosen skill button. Both are children of
        // RightPanel/Skills, so their local coordinates share one space.
        skillClickEffect.transform.localPosition = skillGo[currentSkillIndex].transform.localPosition;
    }
    void refreshSkillName()
    {
        skillName.text = currentHeroData.getSkillConfig(getCurrentSkillColumn()).name;
    }
    void closeBtnClick(GameObject go)
    {
        UIManager.inst.closeWindowReq(gameObject);
    }
    void skillClick(GameObject go)
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));
        // Turns the clicked object's name into an index: 'Skill3' becomes 3 and then 2. A name
        // with no number after Skill would throw.
        currentSkillIndex = int.Parse(go.name.Replace("Skill", string.Empty)) - 1;
        refreshRightPanel();
    }

    SkillColumn getCurrentSkillColumn()
    {
        return (SkillColumn)(currentSkillIndex + 1);
    }
    void setPanelAndRefresh()
    {
        // Ids above 100 get only the left half, shifted right, with the close button moved beside
        // it; the right half is neither shown nor refreshed.
        if (heroId > 100)
        {
            rightPanel.SetActive(false);
            leftPanel.transform.localPosition = new Vector3(260, 0, 0);
            closeBtn.transform.localPosition = new Vector3(165, 240);
            
        }
        else
        {
            rightPanel.SetActive(true);
            leftPanel.transform.localPosition = Vector3.zero;
            closeBtn.transform.localPosition = new Vector3(485, 240);
            refreshRightPanel();
        }
        // The left half is refreshed in both branches, after the layout is set.
        refreshLeftPanel();
    }
}
