/*
 * Fetches accumulated resource-back data from the server, merges it into a shared list and claims
 * rewards, raising an event after each response is handled. The info request rebuilds
 * ResoucesBackInfolist from the response. Entries that share a type are merged by summing their
 * times; type 1 entries must also share the same exp to merge. typeAndCountCommonCount and
 * itemIndex scan the list with the same matching rule, so whenever the first reports a match, the
 * second returns that match's real index. The award request applies item costs and battle loot,
 * then fires its own event.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class ResourcesBackManager
{
    /// <summary>
    /// Rebuilt on every successful info response; it holds one entry per type, or per type-and-exp
    /// pair for type 1.
    /// </summary>
    public  List<OneDayResInfo> ResoucesBackInfolist = new List<OneDayResInfo>();
    public delegate void EventGetAccumulatedResMsg();
    public delegate void EventGetAccumulatedResAwardMsg();

    public event EventGetAccumulatedResMsg eventAccumulatedRes;
    public event EventGetAccumulatedResAwardMsg eventAccumulatedResAward;


    public static bool onOff = true;

    //======================================================
   public Request tryGetAccumulatedResInfo()
    {
        Log.trace("net", "tryGetAccumulatedResInfo()");
        return NetworkMsg.getAccumulatedResInfo(delegate (object data, int errCode)
        {
           
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetAccumulatedResInfo(), failed,errCode: " + errCode);
                return;
            }
            Protocol.GetAccumulatedResInfoResp respMsg = (Protocol.GetAccumulatedResInfoResp)data;
            if(respMsg == null)
            {
                return;
            }

            // Clearing first makes the list reflect only the latest response instead of adding to
            // earlier requests.
            if(ResoucesBackInfolist.Count != 0)
            {
                ResoucesBackInfolist.Clear();
            }
            for(var i =0;i< respMsg.resInfo.Count;++i)
            {
                OneDayResInfo info = new OneDayResInfo();
                info.type = respMsg.resInfo[i].type;
                // Only type 1 copies exp, because for that type exp is part of what makes two
                // entries distinct.
                if(info.type == 1)
                {
                    info.exp = respMsg.resInfo[i].exp;
                }
                // Example: response entries type 2 times 3 and type 2 times 4 become one entry
                // with times 7, while type 1 with exp 100 and type 1 with exp 200 stay separate.
                if(typeAndCountCommonCount(info))
                {
                    info.times= respMsg.resInfo[i].times;
                    ResoucesBackInfolist.Add(info);
                }
                else
                {
                    info.times = respMsg.resInfo[i].times;
                    // Reached only when a matching entry exists, so itemIndex returns that entry
                    // instead of its fallback of 0.
                    ResoucesBackInfolist[itemIndex(info)].times += info.times;
                }
              
            }

            // Listeners are notified only after the whole list is rebuilt; an error code or a null
            // response returns early without raising it.
            if (eventAccumulatedRes != null)
            {
                eventAccumulatedRes();
            }

            return;
        });
    }

    /// <summary>
    /// Returns the first entry with the same type, also requiring equal exp for type 1, or 0 when
    /// nothing matches.
    /// </summary>
    int itemIndex(OneDayResInfo item)
    {
        for(var i=0;i< ResoucesBackInfolist.Count; ++i)
        {
            if(ResoucesBackInfolist[i].type == item.type)
            {
                if( item.type ==1)
                {
                    if (item.exp == ResoucesBackInfolist[i].exp)
                    {
                        return i;
                    }
                }
                else
                {
                    return i;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns true when no entry matches under the same rule as itemIndex, meaning the item should
    /// be added as a new entry.
    /// </summary>
    bool typeAndCountCommonCount(OneDayResInfo item)
    {
        for (var i = 0; i < ResoucesBackInfolist.Count; ++i)
        {
            if (ResoucesBackInfolist[i].type == item.type)
            {
                if(item.type == 1)
                {
                    if(item.exp == ResoucesBackInfolist[i].exp)
                    {
                        return false;
                         
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        return true;
    }

    //=================================================
    public bool tryGetAccumulatedResAward(int type,int times)
    {
        Log.trace("net", "tryGetAccumulatedResAward()");
        NetworkMsg.getAccumulatedResAward(type, times, delegate (object data, int errCode)
        {            
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetAccumulatedResAward(), failed,errCode: " + errCode);
                return;
            }

            Protocol.GetAccumulatedResAwardResp respMsg = (Protocol.GetAccumulatedResAwardResp)data;
            if (respMsg == null)
            {
                return;
            }
            // A response holding a single type-1 entry skips costItems; every other response has
            // its costs applied before battle loot is read.
            if(respMsg.resInfo.Count==1 && (respMsg.resInfo[0].type==1))
            {
            }
            else
            {
                Player.costOperateProto(respMsg.costItems);
            }            

            PlayerGame.readBattleLoot(respMsg.battleLoot);

            if (eventAccumulatedResAward != null)
            {
                eventAccumulatedResAward();
            }
     
            return;
        });
        return true;
    }
}
