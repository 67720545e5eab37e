/*
 * Mirrors the server's summon state per summon type and turns it into free-summon messages and red
 * dots. GetSummonData loads one SummonInfo per type through setSummonData, which either posts a
 * Summon message at once or starts a TimeCount countdown that zeroes nextFreeTimeLeft and posts it
 * later. SummonItemData performs a summon, applies costs and loot to the Player, rebuilds
 * SummonItemList from the loot and patches the matching SummonInfo. The red dots set up by
 * registerBaseRedDot read bSummonFree, which depends on the entries kept in valueOfSummonList.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;

/// <summary>
/// Holds one summon type's counters as last reported by the server; later summon responses and
/// countdown callbacks patch the same object in place.
/// </summary>
public class SummonInfo
{
    public int summonType;
    public int freeUsed;
    public int freeTotal;
    public int summonPrice;
    public int nextFreeTimeLeft;
    public int totalSummonCount;
    public int leftTimesDaily;//剩余抽卡次数
    public SummonInfo()
    {
    }
}

/// <summary>
/// One entry of the last summon's results, built by SummonItemData from each loot drop other than
/// summon points.
/// </summary>
public class SummonItemInfo
{
    public bool heroToShard = false; //英雄是否转化为原型碎片

    public SummonItemInfo()
    {
    }

    public int dropType { get; set; }
    public int itemId { get; set; }
    public int count { get; set; }
    public HeroDataProto summonHero { get; set; }
}

public class SummonManager
{
    public delegate void SummonDataChanged();
    public bool bGetInitData = false;

    public List<SummonItemInfo> SummonItemList { get; set; }
    public List<SummonInfo> valueOfSummonList { get; set; }

    public SummonDataChanged dataChanged;
    public SummonDataChanged summonChanged;

    public BaseRedDot Summon;
    public BaseRedDot SummonItem;
    public BaseRedDot SummonDiamond;
    public BaseRedDot SummonEquip;

    public SummonManager()
    {
        valueOfSummonList = new List<SummonInfo>();
        SummonItemList = new List<SummonItemInfo>();
    }
    /// <summary>
    /// Linear search returning the first entry whose type matches, or null when that type has not
    /// been loaded.
    /// </summary>
    public SummonInfo getSummonInfoByType(SummonType type)
    {
        foreach (var info in valueOfSummonList)
        {
            if (info.summonType == (int)type)
            {
                return info;
            }
        }
        return null;
    }
    //刷新次数是否有剩余
    public bool leftNumEnough(SummonType type)
    {
        // With no loaded entry for the type this answers true, so only an explicit leftTimesDaily
        // of 0 blocks; any other value, negative included, passes.
        SummonInfo info = getSummonInfoByType(type);
        if (info == null)
        {
            return true;
        }
        if (info.leftTimesDaily == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the pending Request from NetworkMsg; bGetInitData is set and dataChanged raised only
    /// when the response carries no error.
    /// </summary>
    public Request GetSummonData()
    {
        Log.trace("net", "GetSummonData()111, type: GetSummonData");

        return NetworkMsg.getSummonData(delegate(object summonData, int errCode) {
            if (errCode != Errors.OK)
            {
                Log.error("net", "GetSummonData(), failed,errCode: " + errCode);
                return;
            }

            setSummonData((GetSummonDataResp)summonData);

            bGetInitData = true;
            if (dataChanged != null)
            {
                dataChanged();
            }
        });
    }

    public void setSummonData(GetSummonDataResp data)
    {
        // Cleared first, so types missing from the response disappear and bSummonFree then reports
        // them as not free.
        valueOfSummonList.Clear();
        foreach (SummonDataProto proto in data.summonData)
        {
            SummonInfo _summonInfo = new SummonInfo();
            _summonInfo.summonType = proto.summonType;
            _summonInfo.freeUsed = proto.freeUsed;//已送卡次数
            _summonInfo.freeTotal = proto.freeTotal;//可送卡次数
            _summonInfo.summonPrice = proto.summonPrice;//下次送卡价格
            _summonInfo.nextFreeTimeLeft = proto.nextFreeTimeLeft;//距下次送卡剩余时间
            _summonInfo.totalSummonCount = proto.totalSummonCount;//送卡总累计次数
            _summonInfo.leftTimesDaily = proto.leftTimesDaily;//剩余抽卡次数
            if (_summonInfo.summonType == (int)SummonType.summonItem) //是否是原型抽卡
            {
                // The item-type summon counts as free only while unused free summons remain:
                // freeTotal 5 and freeUsed 3 give freeCount 2, while 5 and 5 give 0, and then
                // neither the message nor the countdown starts.
                int freeCount = _summonInfo.freeTotal - _summonInfo.freeUsed;
                if (_summonInfo.nextFreeTimeLeft == 0 && freeCount != 0)
                {
                    //立即添加
                    Player.getNewMessageManager().addMessageByType(NewMessageType.Summon);
                }
                else if (freeCount != 0)
                {
                    TimeCount.Instance.startSummonItem();
                    //倒计时
                    TimeCount.Instance.timingSummonItemAction(_summonInfo.nextFreeTimeLeft, delegate
                    {
                        // The callback captures this iteration's own SummonInfo, which stays in
                        // valueOfSummonList, so zeroing it here later makes bSummonFree report the
                        // type as free.
                        _summonInfo.nextFreeTimeLeft = 0;
                        Player.getNewMessageManager().addMessageByType(NewMessageType.Summon);
                    });
                }
            }
            else if (_summonInfo.summonType == (int)SummonType.summonDiamond) //是否是钻石抽卡
            {
                // Diamond and equip summons have no free-count limit; only the remaining wait
                // decides between an immediate message and a countdown.
                if (_summonInfo.nextFreeTimeLeft == 0)
                {
                    //立即添加
                    Player.getNewMessageManager().addMessageByType(NewMessageType.Summon);
                }
                else
                {
                    TimeCount.Instance.startSummonDiamond();
                    //倒计时
                    TimeCount.Instance.timingSummonDiamondAction(_summonInfo.nextFreeTimeLeft, delegate
                    {
                        _summonInfo.nextFreeTimeLeft = 0;
                        Player.getNewMessageManager().addMessageByType(NewMessageType.Summon);
                    });
                }
            }
            else if (_summonInfo.summonType == (int)SummonType.summonEquip) //是否是装备抽卡
            {
                if (_summonInfo.nextFreeTimeLeft == 0)
                {
                    //立即添加
                    Player.getNewMessageManager().addMessageByType(NewMessageType.Summon);
                }
                else
                {
                    TimeCount.Instance.startSummonEquip();
                    //倒计时
                    TimeCount.Instance.timingSummonEquipAction(_summonInfo.nextFreeTimeLeft, delegate
                    {
                        _summonInfo.nextFreeTimeLeft = 0;
                        Player.getNewMessageManager().addMessageByType(NewMessageType.Summon);
                    });
                }
            }

            // Entries of any other type are stored too, without a message or countdown.
            valueOfSummonList.Add(_summonInfo);
        }
    }

    /// <summary>
    /// A freeSummon of 1 marks a free summon and adds one to freeUsed of the matching entry on
    /// success; any other value leaves freeUsed alone.
    /// </summary>
    public Request SummonItemData(int summonType, int freeSummon)
    {
        Log.trace("net", "SummonItemData()111, type:" + summonType);

        return NetworkMsg.summonItemData(summonType, freeSummon, delegate(object summonItemData, int errCode) {
            if (errCode != Errors.OK)
            {
                Log.error("net", "SummonItemData(), failed,errCode: " + errCode);
                return;
            }

            SummonItemResp dataInfo = (SummonItemResp)summonItemData;

            foreach (BagOperateProto proto in dataInfo.bagOperate)
            {
                Player.bagOperateProto(proto);
            }
            foreach (ItemCostProto proto in dataInfo.costItems)
            {
                Player.costOperateProto(proto);
            }
            // battleLoot is dereferenced without a null check, so every successful response must
            // carry it.
            foreach (BagOperateProto proto in dataInfo.battleLoot.bagOperate)
            {
                Player.bagOperateProto(proto);
            }
            Player.vipLevelupInfoProto(dataInfo.battleLoot.playerLevelUp);
            // SummonItemList holds only this summon's results; the previous list is discarded.
            SummonItemList.Clear();
            foreach (ItemDropProto item in dataInfo.battleLoot.lootItems)
            {
                Player.dropOperateProto(item);

                // Summon-point drops still reach the player through dropOperateProto but are left
                // out of the result list.
                if (item.dropType == (int)RewardTypes.SummonPoint)
                {
                    continue;
                }

                SummonItemInfo summonItem = new SummonItemInfo();
                summonItem.dropType = item.dropType;
                summonItem.itemId = item.subType;
                summonItem.count = item.count;
                summonItem.summonHero = item.dropHero;
                SummonItemList.Add(summonItem);
            }

            // Every entry whose type matches the response is patched; price, wait, total and daily
            // remaining are taken straight from the server.
            foreach (SummonInfo _valueOfSummonInfo in valueOfSummonList)
            {
                if (_valueOfSummonInfo.summonType == dataInfo.summonType)
                {
                    _valueOfSummonInfo.summonPrice = dataInfo.nextPrice;
                    _valueOfSummonInfo.nextFreeTimeLeft = dataInfo.nextFreeTimeLeft;
                    _valueOfSummonInfo.totalSummonCount = dataInfo.totalSummonCount;
                    _valueOfSummonInfo.leftTimesDaily = dataInfo.leftTimesDaily;
                    if (freeSummon == 1)//是否免费
                    { 
                        _valueOfSummonInfo.freeUsed = _valueOfSummonInfo.freeUsed + 1;
                    }
                }
            }

            // Read after the local entries are updated; when the summon red dot reports no unread
            // items, the Summon message is removed.
            int unreadCount = Player.getRedDotManager().getUnreadCount((int)RedDotType.RDT_SUMMON);
            if (unreadCount <= 0)
            {
                Player.getNewMessageManager().removeMessageByType(NewMessageType.Summon);
            }
            if (summonChanged != null)
            {
                summonChanged();
            }
        });
    }

    /// <summary>
    /// Each dot is created once, guarded by its null field, so repeated calls keep the existing
    /// dots; the parent Summon dot starts at 0 and gets no refresh callback here.
    /// </summary>
    public void registerBaseRedDot()
    {
        if (Summon == null)
        {
            Summon = BaseRedDot.create((int)RedDotType.RDT_SUMMON);
            Summon.UnreadCount = 0;
        }
        if (SummonItem == null)
        {
            SummonItem = BaseRedDot.create((int)RedDotType.RDT_SUMMON_ITEM);
            SummonItem.UnreadCount = SummonItemCount();
            SummonItem.RefreshCount = delegate()
            {
                getSummonItemCount();
            };
        }
        if (SummonDiamond == null)
        {
            SummonDiamond = BaseRedDot.create((int)RedDotType.RDT_SUMMON_DIAMOND);
            SummonDiamond.UnreadCount = SummonDiamondCount();
            SummonDiamond.RefreshCount = delegate()
            {
                getSummonDiamondCount();
            };
        }
        if (SummonEquip == null)
        {
            SummonEquip = BaseRedDot.create((int)RedDotType.RDT_SUMMON_EQUIP);
            SummonEquip.UnreadCount = SummonEquipCount();
            SummonEquip.RefreshCount = delegate()
            {
                getSummonEquipCount();
            };
        }
    }

    void getSummonEquipCount()
    {
        if (SummonEquip != null)
        {
            SummonEquip.UnreadCount = SummonEquipCount();
        }
    }

    /// <summary>
    /// Turns bSummonFree into the 0 or 1 count a red dot shows; the item and diamond variants below
    /// work the same way for their types.
    /// </summary>
    int SummonEquipCount()
    {
        int count = 0;
        if (bSummonFree(SummonType.summonEquip))
            count = 1;
        return count;
    }

    void getSummonItemCount()
    {
        if (SummonItem != null)
        {
            SummonItem.UnreadCount = SummonItemCount();
        }
    }

    int SummonItemCount()
    {
        int count = 0;
        if (bSummonFree(SummonType.summonItem))
            count = 1;
        return count;
    }

    void getSummonDiamondCount()
    {
        if (SummonDiamond != null)
        {
            SummonDiamond.UnreadCount = SummonDiamondCount();
        }
    }

    int SummonDiamondCount()
    {
        int count = 0;
        if (bSummonFree(SummonType.summonDiamond))
            count = 1;
        return count;
    }

    /// <summary>
    /// Scans every entry of the type and returns true if any qualifies: diamond and equip need
    /// nextFreeTimeLeft of 0, and the item type also needs freeTotal minus freeUsed to be non-zero.
    /// An unloaded or other type gives false.
    /// </summary>
    public bool bSummonFree(SummonType type)
    {
        bool free = false;
        foreach (SummonInfo _summonInfo in valueOfSummonList)
        {
            if (_summonInfo.summonType == (int)type)
            {
                if (type == SummonType.summonDiamond || type == SummonType.summonEquip)
                {
                    if (_summonInfo.nextFreeTimeLeft == 0)
                    {
                        free = true;
                    }
                }
                else if (type == SummonType.summonItem)
                {
                    int freeCount = _summonInfo.freeTotal - _summonInfo.freeUsed;
                    if (_summonInfo.nextFreeTimeLeft == 0 && freeCount != 0)
                    {
                        free = true;
                    }
                }
            }
        }
        return free;
    }
}
