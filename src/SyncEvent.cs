/*
 * Holds no state; its only member is an empty parameterless constructor.
 */
using UnityEngine;
using Protocol;

// 同步事件
public class SyncEvent
{
    public SyncEvent()
    {
    }    
}
