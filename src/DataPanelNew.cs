/*
 * On Start, resets the shared DataIconNew.hurtList, attaches a DataIconNew to five hero and five
 * enemy child slots found by path, and sets two localized damage labels.
 */
using UnityEngine;

public class DataPanelNew : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // hurtList is static, so it outlives earlier panels; it is cleared before any icon is
        // added.
        DataIconNew.hurtList.Clear();
        UIUtil root = new UIUtil(gameObject);
        root.addComponent<DataIconNew>("PlayerGrid/hero1");
        root.addComponent<DataIconNew>("PlayerGrid/hero2");
        root.addComponent<DataIconNew>("PlayerGrid/hero3");
        root.addComponent<DataIconNew>("PlayerGrid/hero4");
        root.addComponent<DataIconNew>("PlayerGrid/hero5");
        root.addComponent<DataIconNew>("enemyGrid/enemy1");
        root.addComponent<DataIconNew>("enemyGrid/enemy2");
        root.addComponent<DataIconNew>("enemyGrid/enemy3");
        root.addComponent<DataIconNew>("enemyGrid/enemy4");
        root.addComponent<DataIconNew>("enemyGrid/enemy5");
        root.getComponent<UILabel>("ourLabel").text = Text.getText("OurDamage");
        root.getComponent<UILabel>("theirLabel").text = Text.getText("TheirDamage");
    }
}
