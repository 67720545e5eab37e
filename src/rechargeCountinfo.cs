using UnityEngine;
//统计不同充值类型 充值次数
public class rechargeCountinfo {

    /// <summary>
    /// Counts are tracked per rechargeType; type 1 is the only one described.
    /// </summary>
    public int rechargeType;// 充值类型 1服务器通知充值成功

    public int count;// 充值次数

    public rechargeCountinfo()
    {

    }
}
