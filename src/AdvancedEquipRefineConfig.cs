/*
 * Parses one refine-property XML element into an equipment id, a refine level and a list of
 * attribute bonuses. The attribute loop reads numbered triples f, x and y, keeps only the three
 * recognised function codes, and skips any other code without ending the scan.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

//EquipRefine是装备的洗练结果eg：装备Id：100，洗练LV：2，加成基础属性为：加攻击力20，加生命值10，装备精炼改变装备属性！精炼的属性是和强化类似的
public class AdvancedEquipRefineConfig : ICloneable
{
    public int id;
    public int advancedEquipId;
    public int refineLv;
    /// <summary>
    /// Each entry is one bonus: a function kind, the attribute it targets and its amount.
    /// </summary>
    public List<ItemAddFuncAttrib> addFuncAttribList = new List<ItemAddFuncAttrib>();
    public AdvancedEquipRefineConfig()
    {
    }

    public object Clone()
    {
        // A shallow copy: the clone and the original share the same addFuncAttribList instance, so
        // adding to one list shows in both.
        return MemberwiseClone();
    }
    public static AdvancedEquipRefineConfig readEquipRefine(XmlNode node)
    {
        XmlElement ele = node as XmlElement;
        if(ele == null)
        {
            // Non-element nodes such as comments or text yield null, which the table loader skips.
            return null;
        }
        AdvancedEquipRefineConfig equipRefine = new AdvancedEquipRefineConfig();

        equipRefine.advancedEquipId = XmlLoad.convertInt(ele.GetAttribute("id"));
        equipRefine.refineLv = XmlLoad.convertInt(ele.GetAttribute("level"));
        string attributeName = string.Empty;
        string func = null;
        string attrAttributeName = string.Empty;
        string valueAttributeName = string.Empty;
        // Reads at most FormulaTable.g_nAdvancedEquip_refine_attrib_num triples; for index 1 the
        // names are f1, x1 and y1.
        for(int index = 0; index < FormulaTable.g_nAdvancedEquip_refine_attrib_num; index++)
        {
            attributeName = "f" + index;
            func = ele.GetAttribute(attributeName);
            if(func == null)
            {
                break;
            }
            attrAttributeName = "x" + index;
            valueAttributeName = "y" + index;
            ItemAddFuncAttrib addItem = new ItemAddFuncAttrib();
            if(func == "attr")
            {
                addItem.func = SkillFunc.attribution;
            }
            else if(func == "attp")
            {
                addItem.func = SkillFunc.attrPercent;
            }
            else if(func == "attrp")
            {
                addItem.func = SkillFunc.attributionPercent;
            }else {
                continue;
            }
            addItem.atrribution = (AttributeEnum)XmlLoad.convertInt(ele.GetAttribute(attrAttributeName));
            addItem.value = XmlLoad.convertFloat(ele.GetAttribute(valueAttributeName));
            equipRefine.addFuncAttribList.Add(addItem);
        }//end for

		Log.trace("f", "**readEquipRefine: id:"+equipRefine.id+",advancedEquipId:"+equipRefine.advancedEquipId+",refineLv:"+equipRefine.refineLv);
		return equipRefine;
    }
}
