/*
 * Holds one bonus: a SkillFunc kind, the attribute it targets and its amount.
 */
using UnityEngine;

public class ItemAddFuncAttrib {
    public SkillFunc     func;
    public AttributeEnum atrribution;
    public float      		 value;
}
