/*
 * Plain data holder: an int id, an int list and an int rare.
 */
using System.Collections.Generic;

public class AdvancedEquip
{
    public int id;
    public List<int> AdEquipmentShard;
    public int rare;
}
