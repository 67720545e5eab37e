/*
 * Loads summon price rows from the summoncost XML into a static list in file order; every lookup
 * is a linear scan of that list. A row is kept only when its "summoncount" holds one or two
 * numbers. getFetterIDByKeyId pairs item ids within rows of summonType 30. getSummonPriceByType
 * and getItemIdByType return data from the first row of a type.
 */
using System.Xml;
using UnityEngine;
using System.Collections.Generic;

public class SummonPrice
{
    public int id;
    public int summonType;      //召唤类型
    public float discount;      //折扣
    public int currencyType;    //消耗金钱类型
    public int price;           //召唤的价格
    public int itemId1;         //羁绊1
    public int itemId2;         //羁绊2
    // 可以召唤的数量
    public int[] summonCountRestri = new int[2];
}

public class SummonTable
{
    private static List<SummonPrice> summonPrices = new List<SummonPrice>();

    public static void load()
    {
        loadSummonPrice();
    }

    /// <summary>
    /// 加载召唤价格表
    /// </summary>
    private static void loadSummonPrice()
    {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/summoncost");
        XmlNode xml_root = xml.GetElementsByTagName("root")[0];
        foreach (XmlNode node in xml_root)
        {
            XmlElement element = node as XmlElement;
            if (element == null)
            {
                continue;
            }
            SummonPrice summonPrice = new SummonPrice();
            summonPrice.id = XmlLoad.convertInt(element.GetAttribute("id"));
            summonPrice.summonType = XmlLoad.convertInt(element.GetAttribute("summontype"));
            summonPrice.discount = XmlLoad.convertFloat(element.GetAttribute("discount"));
            summonPrice.currencyType = XmlLoad.convertInt(element.GetAttribute("cur"));
            summonPrice.price = XmlLoad.convertInt(element.GetAttribute("cost"));
            summonPrice.itemId1 = XmlLoad.convertInt(element.GetAttribute("item1"));
            summonPrice.itemId2 = XmlLoad.convertInt(element.GetAttribute("item2"));
            int[] summonCountRestri = XmlLoad.convertIntArray(element.GetAttribute("summoncount"));
            // "5" fills both slots with 5 and "3,10" gives 3 and 10. Any other count, such as
            // three values, hits continue and the row is never added.
            if (summonCountRestri.Length == 1)
            {
                summonPrice.summonCountRestri[0] = summonCountRestri[0];
                summonPrice.summonCountRestri[1] = summonCountRestri[0];
            } else if (summonCountRestri.Length == 2){
                summonPrice.summonCountRestri[0] = summonCountRestri[0];
                summonPrice.summonCountRestri[1] = summonCountRestri[1];
            } else {
                continue;
            }
            summonPrices.Add(summonPrice);
        }
    }

    /// <summary>
    /// 根据输入KeyId 获取相关联羁绊ID
    /// </summary>
    public static int getFetterIDByKeyId(int KeyId)
    {
        // -1 marks "no partner found". The loop never breaks, so if several type-30 rows mention
        // the key, the last one decides. For a row with item1 4 and item2 7, key 7 returns 4 and
        // key 4 returns 7.
        int ret = -1;
        for (int i = 0; i < summonPrices.Count; i++)
        {
            if (summonPrices[i].summonType != 30)
            {
                continue;
            }

            if (summonPrices[i].itemId1 == KeyId)
            {
                ret = summonPrices[i].itemId2;
            }
            else if (summonPrices[i].itemId2 == KeyId)
            {
                ret = summonPrices[i].itemId1;
            }
        }

        if (ret == -1)
        {
            Debug.Log("参数ID没有羁绊，或羁绊规则错误!");
        }

        return ret;
    }

    /// <summary>
    /// The first row of this type (its currency and price), or null when no row has it.
    /// </summary>
    public static SummonPrice getSummonPriceByType(int type)
    {
        return summonPrices.Find(price => price.summonType == type);
    }

    /// <summary>
    /// 根据类型查找物品ID
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static int getItemIdByType(int type)
    {
        // Returns only itemId1 of the first matching row, and 0 when no row has the type.
        for (int i = 0; i < summonPrices.Count; i++)
        {
            if (summonPrices[i].summonType == type)
            {
                return summonPrices[i].itemId1;
            }
        }
        return 0;
    }
}
