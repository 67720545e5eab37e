using UnityEngine;

public class DataPanelNew : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Clears the shared static damage list before the icons are attached, so values from an
        // earlier battle are not shown again.
        DataIconNew.hurtList.Clear();
        UIUtil tmpUtil = new UIUtil(gameObject);
        // Attaches one icon component to each of the five hero slots and the five enemy slots,
        // using paths relative to this panel.
        tmpUtil.addComponent<DataIconNew>("PlayerGrid/hero1");
        tmpUtil.addComponent<DataIconNew>("PlayerGrid/hero2");
        tmpUtil.addComponent<DataIconNew>("PlayerGrid/hero3");
        tmpUtil.addComponent<DataIconNew>("PlayerGrid/hero4");
        tmpUtil.addComponent<DataIconNew>("PlayerGrid/hero5");
        tmpUtil.addComponent<DataIconNew>("enemyGrid/enemy1");
        tmpUtil.addComponent<DataIconNew>("enemyGrid/enemy2");
        tmpUtil.addComponent<DataIconNew>("enemyGrid/enemy3");
        tmpUtil.addComponent<DataIconNew>("enemyGrid/enemy4");
        tmpUtil.addComponent<DataIconNew>("enemyGrid/enemy5");
        tmpUtil.getComponent<UILabel>("ourLabel").text = Text.getText("OurDamage");
        tmpUtil.getComponent<UILabel>("theirLabel").text = Text.getText("TheirDamage");
    }
}
