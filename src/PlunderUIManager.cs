using UnityEngine;

/// <summary>The plunder screen; its record button shows a red dot ("RecordHint") while there are new defence records.</summary>
public class PlunderUIManager : UIViewBase
{
    public static PlunderUIManager instance;

    void Awake()
    {
        instance = this;
    }

    public void updateRecordHint()
    {
        GoUtil.child(gameObject, "RecordHint").SetActive(Player.getPlunderManager().RecordHint);
    }
}
