/*
 * Holds the details of one recharge: order id, purchase item id, real-money amount, its ISO 4217
 * currency symbol, the virtual currency granted and the payment type.
 */
using UnityEngine;

// 充值信息
public class ChargeInfo {

    public string orderId { get; set;}// : 该字段必填，发起本次充值的订单id
    public string iapId { get; set; }// : 该字段必填，iap充值商品编号
    public double currencyAmount { get; set; }// : 该字段必填，当前用户用于充值的真实货币金额
    public string currencyType { get; set; }// : 该字段必填，当前用户用于充值的真实货币符号，为ISO 4217:2008标准中的符号
    public double virtualCurrencyAmount { get; set; }// : 该字段必填，当前用户充值获得的虚拟币数量
    public string paymentType { get; set; }// : 该字段为付费方式

    public ChargeInfo()
    {

    }

    /// <summary>
    /// Assigns all six values exactly as given, with no checks, so null strings or zero amounts are
    /// stored unchanged.
    /// </summary>
    public void setChargeInfo(string orderId, string iapId, double currencyAmount, string currencyType,double virtualCurrencyAmount,string paymentType)
    {
        this.orderId = orderId;
        this.iapId = iapId;
        this.currencyAmount = currencyAmount;
        this.currencyType = currencyType;
        this.virtualCurrencyAmount = virtualCurrencyAmount;
        this.paymentType = paymentType;
    }
}
