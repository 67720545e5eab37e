using UnityEngine;

/// <summary>
/// The plunder screen; its record button shows a red dot ("RecordHint") while there are new defence
/// records and opens them (the "PlunderRecord" window, closed by its close button).
/// </summary>
public class PlunderUIManager : UIViewBase
{
    public static PlunderUIManager instance;

    void Awake()
    {
        instance = this;
        UIEventListener.Get(GoUtil.child(gameObject, "RecordBtn")).onClick = openRecords;
        closeOn("CloseBtn");
        updateRecordHint();
    }

    void openRecords(GameObject button)
    {
        GameObject records = GoUtil.child(gameObject, "PlunderRecord");
        PlunderRecordData data = records.GetComponent<PlunderRecordData>();
        if (data == null)
            data = records.AddComponent<PlunderRecordData>();
        UIEventListener.Get(GoUtil.child(records, "CloseBtn")).onClick = delegate { data.CloseThis(); };
        UIManager.inst.openWindowReq(records);
    }

    public void updateRecordHint()
    {
        GoUtil.child(gameObject, "RecordHint").SetActive(Player.getPlunderManager().RecordHint);
    }
}
