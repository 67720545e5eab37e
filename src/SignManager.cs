/*
 * Keeps the client's daily sign-in state and drives its red dot. trySignInFo fetches the reward
 * table and progress, which setSignInfo copies into signCount, signState and SignInfoList before
 * dataChanged fires. trySignIn performs the sign-in, applies the returned loot to the Player and
 * fills awardList before signStateChanged fires. The red dot created in the constructor shows 1
 * while signState is true and 0 otherwise, and is recomputed whenever its refresh callback runs.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using Data;

public class SignManager
{
    public delegate void SignDataChanged();
    /// <summary>
    /// Set only after the first successful info response; a failed request leaves it false.
    /// </summary>
    public bool bGetInitData = false;

    public int signCount { get; set; }
    public bool signState { get; set; }

    public List<SignRewardInfo> SignInfoList = new List<SignRewardInfo>();
    public List<TaskAward> awardList = new List<TaskAward>();
    public SignDataChanged dataChanged;
    public SignDataChanged signStateChanged;
    public BaseRedDot SignIn;
    
    public SignManager()
    {
        registerBaseRedDot();
    }
    /// <summary>
    /// Returns true as soon as the request is issued; the outcome arrives later in the callback,
    /// and on an error code no state changes and no event fires.
    /// </summary>
    public bool trySignInFo()
    {
        Log.trace("net", "trySignInFo()111, type: trySignInFo");

        NetworkMsg.signInFo(delegate(object signData, int errCode) {
            if (errCode != Errors.OK)
            {
                Log.error("net", "trySignInFo(), failed,errCode: " + errCode);
                return;
            }

            setSignInfo((GetDailyInfoResp)signData);

            bGetInitData = true;
            if (dataChanged != null)
            {
                dataChanged();
            }
        });

        return true;
    }

    /// <summary>
    /// Replaces SignInfoList wholesale, one entry per server award, copying its type, id, amount
    /// and VIP level; awardList is left as it was.
    /// </summary>
    public void setSignInfo(GetDailyInfoResp data)
    {
        signCount = data.count;
        signState = data.canSign;

        SignInfoList.Clear();
        foreach (SignAward proto in data.awards)
        {
            SignRewardInfo info = new SignRewardInfo();
            info.award = new TaskAward();
            info.award.type = proto.type;
            info.award.itemId = proto.id;
            info.award.count = proto.num;
            info.vip = proto.vipLevel;
            SignInfoList.Add(info);
        }
    }

    public bool trySignIn()
    {
        NetworkMsg.signIn(delegate(object signIn, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "trySignIn(), failed,errCode: " + errCode);
                return;
            }
            DailySignResp res = (DailySignResp)signIn;
            // An already-signed result is handled like a failure: count, state and awards stay
            // unchanged and signStateChanged does not fire.
            if (res.result == Errors.AlreadySigned)
            {
                Log.error("net", "trySignIn(), 今天已经签到过 ");
                return;
            }
            signCount = res.count;
            signState = res.canSign;
            if (res.awards != null)
            {
                awardList.Clear();
                foreach (ItemDropProto item in res.awards.lootItems)
                {
                    TaskAward award = new TaskAward();
                    award.count = item.count;
                    award.type = item.dropType;
                    // itemId is filled only for item rewards and heroData only for hero rewards;
                    // other types keep just type and count.
                    if (award.type == (int)RewardTypes.ItemId)
                    {
                        award.itemId = item.subType;
                    }
                    if (award.type == (int)RewardTypes.HeroId)
                    {
                        award.heroData = item.dropHero;
                    }
                    awardList.Add(award);
                    // Besides being listed in awardList, each drop is applied to the player's data
                    // right away.
                    Player.dropOperateProto(item);
                }
                for (int i = 0; i < res.awards.bagOperate.Count; ++i )
                {
                    Player.bagOperateProto(res.awards.bagOperate[i]);
                }
            }
            if (res.awards != null)
            {
                Player.vipLevelupInfoProto(res.awards.playerLevelUp);
            }
            if (signStateChanged != null)
            {
                signStateChanged();
            }
        });

        return true;
    }

    void registerBaseRedDot()
    {
        // Runs from the constructor while signState is still false, so the initial unread count is
        // always 0; the real value appears once the refresh callback calls getSignState.
        if (SignIn == null)
        {
            int count = 0;
            SignIn = BaseRedDot.create((int)RedDotType.RDT_SIGN);
            if (signState) count = 1;
            SignIn.UnreadCount = count;
            SignIn.RefreshCount = delegate()
            {
                getSignState();
            };
        }
    }

    void getSignState()
    {
        if (SignIn != null)
        {
            int count = 0;
            if (signState) count = 1;
            SignIn.UnreadCount = count;
        }
    }
}
