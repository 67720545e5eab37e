/*
 * Holds guild tuning values as static fields with built-in defaults and lets load overwrite them
 * from the "const" section of the "config/Common/guild" XML resource. Sacrifice, party-join and
 * league values are kept in arrays indexed by a type number. The getters below read those arrays
 * by index, returning 0 or false when the index lies at or past the end. getManageMaxByLv derives
 * officer slot limits from the two base counts and the guild level.
 */
using UnityEngine;
using System;
using System.Xml;

public class GuildConfig : MonoBehaviour {
    //CreateGuild
    public static int create_guild_lv = 35;         //创建联盟等级
    public static int create_guild_cost = 1000;     //创建联盟花费

    //SacrificeProsperity
    public static int[] sacrifice_cost_type_arr = new int[]{1, 4, 4, 4};
    /// <summary>
    /// Together with sacrifice_cost_type_arr above, these arrays are read at the same index, so
    /// entry i of each describes one sacrifice type: currency type, amount, prosperity gained,
    /// unlock condition and daily limit.
    /// </summary>
    public static int[] sacrifice_cost_value_arr = new int[]{5000, 20, 100, 200};
    public static int[] sacrifice_gain_arr = new int[]{5, 10, 50, 100};
    /// <summary>
    /// Each condition is "lv" or "vip" followed by a number, and openSacrificeOrNot reads it that
    /// way.
    /// </summary>
    public static string[] sacrifice_open_condition_arr = new string[]{"lv35", "lv35", "vip3", "vip5"};
    public static int[] sacrifice_times_arr = new int[]{1, 1, 1, 1};
    
    //Manner
    public static int party_open_cost = 10;
    public static int party_open_time = 2;
    public static int party_sustain = 7200;
    public static int party_open_cd = 7200;
    /// <summary>
    /// The three party_join arrays share one index per join type: currency type, cost and stamina
    /// gained.
    /// </summary>
    public static int[] party_join_cost_type_arr = new int[]{1, 4};       //花费类型
    public static int[] party_join_cost_arr = new int[]{50000, 50};
    public static int[] party_join_gain_arr = new int[]{30, 60};
    public static int party_join_player_time = 1;
    
    //EmpireCompeition
    public static int league_sustain = 3600;     //联盟定军强坚持时间
    /// <summary>
    /// league_step_gain_arr and league_win_exp_arr each hold 15 entries by default.
    /// </summary>
    public static int[] league_step_gain_arr = new int[]{3, 6, 9, 12, 15, 18, 21, 24, 27, 30, 33, 36, 39, 42, 45};
    public static int[] league_win_exp_arr = new int[]{50, 52, 55, 58, 61, 64, 67, 70, 74, 78, 82, 86, 90, 95, 100};
    public static int league_lose_exp = 10;
    public static int league_live_add = 1;
    public static int league_kill_add = 1;
    public static int league_win_add = 30;
    public static int league_lose_add = 15;
    
    //JunQing
    public static int guild_senior_count_init = 3;
    /// <summary>
    /// These two base counts feed getManageMaxByLv.
    /// </summary>
    public static int guild_vp_count_init = 2;
    
    /// <summary>
    /// Fields whose element is absent from the file keep their defaults, and elements named in no
    /// case are ignored.
    /// </summary>
    public static void load() {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/guild");
        XmlNode node = xml.GetElementsByTagName("root")[0];
        XmlNodeList nodeList = node.ChildNodes;
        if (nodeList == null) {
            return;
        }
        XmlElement element = null;
        string str = string.Empty;
        
        foreach (XmlNode child in nodeList) {
            if (child.NodeType != XmlNodeType.Element) {
                continue;
            }

            XmlElement ele = (XmlElement)child;
            Log.trace("config", ele.Name);

            // Top-level elements other than "const" are traced but not otherwise read.
            if (ele.Name == "const") {
                
                if (!child.HasChildNodes) {
                    continue;
                }
                XmlNodeList child1NodeList = child.ChildNodes;
                for (int i = 0; i < child1NodeList.Count; i++) {
                    
                    XmlNode child1 = child1NodeList.Item(i);
                    if (child1.NodeType != XmlNodeType.Element) {
                        continue;
                    }

                    element = (XmlElement)child1;
                    // Every constant takes its value from the "value" attribute of the element
                    // named after it.
                    str = element.GetAttribute("value");
                    
                    switch (element.Name) {
                    case "create_guild_lv":         //创建联盟等级
                        create_guild_lv = XmlLoad.convertInt(str);
                        break;
                    case "create_guild_cost":       //创建联盟花费
                        create_guild_cost = XmlLoad.convertInt(str);
                        break;
                    
                    case "sacrifice_cost_type":
                        // The array is handed to FormulaTable.scanArrayIntValue and the field is
                        // not reassigned. Arrays cannot change length, so the bound checks in the
                        // getters keep using the default length of four.
                        FormulaTable.scanArrayIntValue(str, sacrifice_cost_type_arr);
                        break;
                    case "sacrifice_cost_value":
                        FormulaTable.scanArrayIntValue(str, sacrifice_cost_value_arr);
                        break;
                    case "sacrifice_gain":
                        FormulaTable.scanArrayIntValue(str, sacrifice_gain_arr);
                        break;
                    case "sacrifice_open_condition":
                        // Unlike the int arrays, this field is replaced by the Split result, so
                        // its length follows the file. For example, "lv35,vip3" leaves two
                        // entries, and types 2 and up then report not open.
                        sacrifice_open_condition_arr = str.Split(new char[]{','});
                        break;
                    case "sacrifice_times":
                        FormulaTable.scanArrayIntValue(str, sacrifice_times_arr);
                        break;
                    case "party_open_cost":
                        party_open_cost = XmlLoad.convertInt(str);
                        break;
                    case "party_open_time":
                        party_open_time = XmlLoad.convertInt(str);
                        break;
                    case "party_sustain":
                        party_sustain = XmlLoad.convertInt(str);
                        break;
                    case "party_open_cd":
                        party_open_cd = XmlLoad.convertInt(str);
                        break;
                    case "party_join_cost_type":
                        FormulaTable.scanArrayIntValue(str, party_join_cost_type_arr);
                        break;
                    case "party_join_cost":
                        FormulaTable.scanArrayIntValue(str, party_join_cost_arr);
                        break;
                    case "party_join_gain":
                        FormulaTable.scanArrayIntValue(str, party_join_gain_arr);
                        break;
                    case "party_join_player_time":
                        party_join_player_time = XmlLoad.convertInt(str);
                        break;
                    // Accepted and ignored; no field stores this value.
                    case "league_open_time":          //定军强开启时间
                        break;
                    case "league_sustain":            //联盟定军强坚持时间
                        league_sustain = XmlLoad.convertInt(str);
                        break;
                    case "league_step_gain":
                        FormulaTable.scanArrayIntValue(str, league_step_gain_arr);
                        break;
                    case "league_win_exp":
                        FormulaTable.scanArrayIntValue(str, league_win_exp_arr);
                        break;
                    case "league_lose_exp":
                        league_lose_exp = XmlLoad.convertInt(str);
                        break;
                    case "league_live_add":
                        league_live_add = XmlLoad.convertInt(str);
                        break;
                    case "league_kill_add":
                        league_kill_add = XmlLoad.convertInt(str);
                        break;
                    case "league_win_add":
                        league_win_add = XmlLoad.convertInt(str);
                        break;
                    case "league_lose_add":
                        league_lose_add = XmlLoad.convertInt(str);
                        break;
                        
                    //军情
                    case "guild_senior_count_init":
                        guild_senior_count_init = XmlLoad.convertInt(str);
                        break;
                    case "guild_vp_count_init":
                        guild_vp_count_init = XmlLoad.convertInt(str);
                        break;
                    }
                }

            } 
        }
    }
    
    //每日献祭次数上限
    public static int getSacrificeMaxEveryDay(int type) {
        // A type at or beyond the end of the array gives a limit of 0.
        if (type >= sacrifice_times_arr.Length) {
            return 0;
        }
        
        return sacrifice_times_arr[type];
    }
    
    //献祭，所需货币类型
    public static int getSacrificeCurrencyType(int type) {
        if (type >= sacrifice_cost_type_arr.Length) {
            return 0;
        }
        
        return sacrifice_cost_type_arr[type];
    }
    
    //献祭，所需货币数量
    public static int getSacrificeCurrencyCount(int type) {
        if (type >= sacrifice_cost_value_arr.Length) {
            return 0;
        }
        
        return sacrifice_cost_value_arr[type];
    }
    
    //解锁献祭条件
    public static bool openSacrificeOrNot(int type, int playerLv, int vipLv) {
        // For the default type 2, "vip3" takes the text after "vip", parses it to 3 and returns
        // true for vipLv 3 or more. The remainder must parse as an int or int.Parse throws, and a
        // condition with any other prefix returns false.
        if (type >= sacrifice_open_condition_arr.Length) {
            return false;
        }
        
        string strCondition = sacrifice_open_condition_arr[type];
        if (strCondition.StartsWith("lv")) {
            int count = int.Parse(strCondition.Substring(2));
            if (playerLv >= count) {
                return true;
            }
        } else if (strCondition.StartsWith("vip")) {
            int count = int.Parse(strCondition.Substring(3));
            if (vipLv >= count) {
                return true;
            }
        }
        
        return false;
    }
    
    //献祭获取繁荣度
    public static int getSacrificeGain(int type) {
        if (type >= sacrifice_gain_arr.Length) {
            return 0;
        }
        
        return sacrifice_gain_arr[type];
    }
    
    /// <summary>
    /// 根据官职类型权限最大值
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="level">Level.</param>
    public static int getManageMaxByLv(int type, int level) {
        int count = 0;
        // Seniors gain one slot per level above 1, while vice presidents gain one slot per two
        // levels through integer division. At level 4 with the defaults this gives 3 + 3 = 6
        // seniors and 2 + 3/2 = 3 vice presidents. Any other type gives 0.
        if (type == (int)GuildManageType.SENIOR) {
            count = guild_senior_count_init + (level - 1);
        } else if (type == (int)GuildManageType.VicePresidents) {
            count = guild_vp_count_init + (level - 1) / 2;
        }
        return count;
    }
    
    //参加集会，所需货币类型
    public static int getJoinPartyCurrencyType(int type) {
        // Like the other party getters, a type at or past the array end returns 0.
        if (type >= party_join_cost_type_arr.Length) {
            return 0;
        }
        
        return party_join_cost_type_arr[type];
    }
    
    //参加集会，所需货币数量
    public static int getJoinPartyCurrencyCount(int type) {
        if (type >= party_join_cost_arr.Length) {
            return 0;
        }
        
        return party_join_cost_arr[type];
    }
    
    //参加集会，体力获取
    public static int getJoinPartyStaminaCount(int type) {
        if (type >= party_join_gain_arr.Length) {
            return 0;
        }
        
        return party_join_gain_arr[type];
    }
    
}
