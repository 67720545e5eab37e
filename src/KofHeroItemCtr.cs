/*
 * Controls one hero item in the team-selection grid. At Start it asks KofUIManager whether
 * curHeroId is already chosen for teamType and shows or hides the Choosed and GrayBack sprites to
 * match. A click toggles the selection through KofChooseheroCtr. Selecting loads the hero model
 * into the next free slot and records it there. Deselecting deletes the model and clears the
 * hero's slot. teamType and curHeroId must be set before Start runs.
 */
using UnityEngine;

public class KofHeroItemCtr : MonoBehaviour
{
    public int teamType;

    public bool curHeroIsChoiced;//现在这个英雄是否已经被选择了
    public int curHeroId;//现在这个英雄的ID
    public int curChoicedIndex;//现在已选择的index
    public int curNotChoicedIndex;//下一个选择的index

    /// <summary>
    /// 最外面的管理面板
    /// </summary>
    private GameObject kofUIManager;

    /// <summary>
    /// The kof choose hero panel.
    /// </summary>
    private GameObject kofChooseHeroPanel;

    /// <summary>
    /// 选中状态
    /// </summary>
    private GameObject choosedSpr;
    /// <summary>
    /// 置灰状态
    /// </summary>
    private GameObject grayBackSpr;

    private KofChooseheroCtr kofChooseheroCtr;

    /// <summary>
    /// Z offset used for the team-full tip.
    /// </summary>
    private int uiDeep = -1200;

    void Start ()
    {
        init ();
    }

    private void init(){
        // Relies on a fixed hierarchy: the manager is four parents up and the choose panel three.
        // Placing the item at another depth makes the GetComponent calls below return null.
        kofUIManager = transform.parent.parent.parent.parent.gameObject;
        kofChooseHeroPanel = transform.parent.parent.parent.gameObject;
        curHeroIsChoiced = kofUIManager.GetComponent<KofUIManager> ().JudgeHeroChoice (teamType, curHeroId);
        choosedSpr = BSCommon.findInChild (gameObject, "Choosed");
        grayBackSpr = BSCommon.findInChild (gameObject, "GrayBack");
        if (curHeroIsChoiced) {
            UIManager.inst.setActiveUI (choosedSpr, true, SetActiveType.setActive);
            UIManager.inst.setActiveUI (grayBackSpr, true, SetActiveType.setActive);
        } else {
            UIManager.inst.setActiveUI (choosedSpr, false, SetActiveType.setActive);
            UIManager.inst.setActiveUI (grayBackSpr, false, SetActiveType.setActive);
        }
        kofChooseheroCtr = kofChooseHeroPanel.GetComponent<KofChooseheroCtr> ();
        // Only a starting value; each click fetches it again.
        curNotChoicedIndex = kofChooseheroCtr.curNotChoicedIndex;
    }

    /// <summary>
    /// Both indices are read before the state flips. Deselecting needs the hero's current slot for
    /// ResetChoosedInfo, and selecting needs the next free slot for the model and the record.
    /// </summary>
    private void OnClick(){
        curNotChoicedIndex = kofChooseheroCtr.getShouldChoosedIndex (teamType);
        curChoicedIndex = kofChooseheroCtr.getCurChoosedIndex (teamType,curHeroId);
        if (curHeroIsChoiced) {
            curHeroIsChoiced = false;
            UIManager.inst.setActiveUI (choosedSpr, false, SetActiveType.setActive);
            UIManager.inst.setActiveUI (grayBackSpr, false, SetActiveType.setActive);
            kofChooseheroCtr.DeleteHeroModel (curHeroId);
            kofChooseheroCtr.ResetChoosedInfo (teamType,curChoicedIndex, curHeroId, curHeroIsChoiced, false);

            curNotChoicedIndex = kofChooseheroCtr.getShouldChoosedIndex (teamType);
            curChoicedIndex = kofChooseheroCtr.getCurChoosedIndex (teamType,curHeroId);
            curChoicedIndex = 0;

        } else {
            // When the team is full the tip is shown and the item stays unselected.
            bool isChoosedFull = kofChooseheroCtr.CheckIfChooseInfoFull(teamType);
            if (isChoosedFull) {
                UIManager.inst.getView<CommonTipView> ().newTip ("队伍已满", kofUIManager.transform, new Vector3 (0, 0, uiDeep), 1, true);
                return;
            }
            curHeroIsChoiced = true;
            UIManager.inst.setActiveUI (choosedSpr, true, SetActiveType.setActive);
            UIManager.inst.setActiveUI (grayBackSpr, true, SetActiveType.setActive);
            // The model is placed in the free slot read at the top of this method before that slot
            // is recorded as taken.
            kofChooseheroCtr.LoadChooseHeroPanelModel (curHeroId, curNotChoicedIndex);
            kofChooseheroCtr.ResetChoosedInfo (teamType,curNotChoicedIndex,curHeroId, curHeroIsChoiced, true);

            curNotChoicedIndex = kofChooseheroCtr.getShouldChoosedIndex (teamType);
        }
    }

    /// <summary>
    /// Raises the model click event.
    /// </summary>
    public void  OnModelClick(){
        // Only deselects. For a hero that is not chosen, this just refreshes the two index fields.
        curNotChoicedIndex = kofChooseheroCtr.getShouldChoosedIndex (teamType);
        curChoicedIndex = kofChooseheroCtr.getCurChoosedIndex (teamType,curHeroId);
        if (curHeroIsChoiced) {
            curHeroIsChoiced = false;
            UIManager.inst.setActiveUI (choosedSpr, false, SetActiveType.setActive);
            UIManager.inst.setActiveUI (grayBackSpr, false, SetActiveType.setActive);
            kofChooseheroCtr.DeleteHeroModel (curHeroId);
            kofChooseheroCtr.ResetChoosedInfo (teamType,curChoicedIndex, curHeroId, curHeroIsChoiced, false);

            curNotChoicedIndex = kofChooseheroCtr.getShouldChoosedIndex (teamType);
            curChoicedIndex = kofChooseheroCtr.getCurChoosedIndex (teamType,curHeroId);
            curChoicedIndex = 0;
        }
    }
}
