/*
 * Builds a detail popup for one equipment item: on Awake it finds its name, element, property and
 * rarity labels, its icon and its two buttons among its children. refreshAllPanel later stores an
 * ItemConfig and fills the name, first attribute bonus, icon and rarity from it. The close button
 * asks UIManager to close this window. The drop button opens EquipDropListUI for the stored item's
 * Id, so refreshAllPanel must run before that button is pressed. Two small holder classes bind a
 * child object's sprite or labels by fixed child names.
 */
using UnityEngine;

public class RefiningMaterial
{
    public GameObject Material;
    public UISprite MaterialSprite;
    public UILabel NumLabel;


    /// <summary>
    /// Binds this holder to go. go must carry a UISprite and have a child named NumLabel with a
    /// UILabel, or the lookup throws.
    /// </summary>
    public void init(GameObject go)
    {
        Material = go;
        MaterialSprite = Material.GetComponent<UISprite>();
        NumLabel = Material.transform.FindChild("NumLabel").GetComponent<UILabel>();
    }
}
public class PropertyGB
{
    public GameObject Property;
    public UILabel PropertyLabel;
    public UILabel PropertyNumLabel1;
    public UILabel PropertyNumLabel2;
    public GameObject Arrow;
    public TweenAlpha PropertyNumLabel2TweenAlpha;
    /// <summary>
    /// Takes the label on go itself and its Arrow, PropertyNumLabel1 and PropertyNumLabel2 children
    /// by name. The second number label and its TweenAlpha both come from the same
    /// PropertyNumLabel2 child.
    /// </summary>
    public void init(GameObject go)
    {
        Property = go;
        PropertyLabel = Property.GetComponent<UILabel>();
        PropertyNumLabel1 = Property.transform.FindChild("PropertyNumLabel1").GetComponent<UILabel>();
        PropertyNumLabel2 = Property.transform.FindChild("PropertyNumLabel2").GetComponent<UILabel>();
        PropertyNumLabel2TweenAlpha = Property.transform.FindChild("PropertyNumLabel2").GetComponent<TweenAlpha>();
        Arrow = Property.transform.FindChild("Arrow").gameObject;

    }

}
public class AtlasEquipInfoPanel : MonoBehaviour
{
    public static AtlasEquipInfoPanel instance;

    UILabel equipNameLabel;
    UILabel elementLabel;
    UILabel propertyLabel;
    UILabel rarityLabel;
    UILabel dropBtnLabel;

    UISprite icontSprite;

    GameObject dropBtn;
    GameObject closeBtn;

    public ItemConfig itemConfig;
    /// <summary>
    /// Only the first instance is kept in the static field. A later one still wires its own
    /// children and buttons, but it cannot be reached through instance.
    /// </summary>
    void Awake()
    {
        if (null == instance)
        {
            instance = this;
        }
        initGameObject();
        initEvent();
    }

    void initGameObject()
    {
        closeBtn = transform.FindChild("CloseButton").gameObject;
        dropBtn = transform.FindChild("DropButton").gameObject;

        dropBtnLabel = transform.FindChild("DropButton/Label").GetComponent<UILabel>();
        dropBtnLabel.text = Text.getText("droplist");


        equipNameLabel = transform.FindChild("EquipNameLabel").GetComponent<UILabel>();
        elementLabel = transform.FindChild("ElementLabel").GetComponent<UILabel>();
        elementLabel.text = Text.getText("Element");
        propertyLabel = transform.FindChild("PropertyLabel").GetComponent<UILabel>();
        rarityLabel = transform.FindChild("RarityLabel").GetComponent<UILabel>();
        icontSprite = transform.FindChild("IcontSprite").GetComponent<UISprite>();
    }

    void initEvent()
    {
        UIEventListener.Get(closeBtn).onClick = closeBtnClick;
        UIEventListener.Get(dropBtn).onClick = dropButtonClick;
    }

    void closeBtnClick(GameObject go)
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));
        UIManager.inst.closeWindowReq(gameObject);
    }

    void dropButtonClick(GameObject go)
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));

        // Reads the Id from the stored itemConfig, which is set only by refreshAllPanel.
        UIManager.inst.openView<EquipDropListUI>(itemConfig.Id);
    }

    public void refreshAllPanel(ItemConfig _itemconfig)
    {
        itemConfig = _itemconfig;
        refreshNameLabel();
        refreshPropertyLabel();
        refreshEquipIcon();
        refreshEquipRarity();
    }

    void refreshNameLabel()
    {
        equipNameLabel.text = itemConfig.name;
    }
    void refreshPropertyLabel()
    {
        // Joins the strengthen attribute's display name with the first entry of itemAttributes, so
        // a value of 30 shows as that name followed by ': +30'. The item needs at least one
        // attribute.
        propertyLabel.text = UIFunc.getEquipPropertyString(itemConfig.strengthenAttribute.atrribution) + ": +" + itemConfig.itemAttributes[0].value;
    }
    void refreshEquipIcon()
    {
        UIFunc.setItemIconAndBackground(icontSprite, itemConfig);
    }
    void refreshEquipRarity()
    {
        // Appends the raw rareValue number to the localized rarity caption.
        rarityLabel.text = Text.getText("RecyclRare") + itemConfig.rareValue;
    }
}
