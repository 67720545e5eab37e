using UnityEngine;
//充值通知异常数据
public class RechargeNotifyInfo {

    /// <summary>
    /// Only values 1 and 2 are described; other values have no meaning defined here.
    /// </summary>
    public int rechargeType;// 充值类型 1SDK充值成功但是服务器通知异常 2 SDK回调充值金额发起，然后 服务器没有正常收到通知

    public string platformId;// 平台唯一ID

    public string orderId;// SDK 返回的订单ID

    public string cpOrderId;// sdk服务器返回的订单Id TDAccount 使用  安卓是 sdkServerOrderId iso是receipt

    public RechargeNotifyInfo()
    {

    }
}
