/*
 * Holds one flash sale entry's id, cash, prime cost, time and the awards it grants.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlashSaleReward
{
    public int id;
    public int cash;
    public int primeCost;
    public int time;
    public List<TaskAward> awardList = new List<TaskAward>();
}
