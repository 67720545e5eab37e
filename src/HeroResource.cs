/*
 * Loads hero entries from the config/Common/prefabs XML into a static table keyed by id, and
 * answers lookups for prefabs, sound paths, name sprites and whole entries. load must run first,
 * since every getter except getHeroIconName reads only that table and returns null for an unknown
 * id.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

public class HeroResource
{
    private HeroResource ()
    { 
    }

    /// <summary>
    /// Filled only by load and shared by every static getter.
    /// </summary>
    static Dictionary<int, HeroPrefab> heroResource = new Dictionary<int, HeroPrefab>();
    
	public static void load()
	{
		XmlDocument xmlDoc = XmlLoad.resourceXmlLoad("config/Common/prefabs");
		XmlNode root = xmlDoc.GetElementsByTagName("root")[0];
		
		// Only element children of the first root element are read; text and comment nodes fail
		// the cast and are skipped.
		foreach (XmlNode node in root)
		{
            
			XmlElement ele = node as XmlElement;
			if (ele != null)
			{
                HeroPrefab prefab = new HeroPrefab();
                prefab.id = XmlLoad.convertInt(ele.GetAttribute("id"));
                prefab.prefab = ele.GetAttribute("prefab");
                prefab.namePic = ele.GetAttribute("namepic");
                prefab.exweapon = ele.GetAttribute("exweapon");
                prefab.deadSound = ele.GetAttribute("deadsnd");
                prefab.showSound = ele.GetAttribute("showsnd");
                prefab.bossShowClip = ele.GetAttribute("bossanim");
                prefab.bossShowMilisec = XmlLoad.convertInt(ele.GetAttribute("bosstime"));
                prefab.modelBig = XmlLoad.convertFloat(ele.GetAttribute("big"));
                // A parsed scale of 0 is stored as 1, which keeps the model at normal size.
                if(prefab.modelBig == 0)prefab.modelBig = 1;
                
				// Entries with id 0 are dropped. Add throws on a repeated id, so ids must be
				// unique, and load cannot run a second time unless the table is cleared first.
				if (prefab.id != 0)
                {
                    heroResource.Add(prefab.id, prefab);
                }
			}
			
		}
	}
    
    public static GameObject getHeroPrefeb(int heroId)
    {
        HeroPrefab prefab;
        if (heroResource.TryGetValue(heroId, out prefab))
        {
            return getHeroPrefeb(prefab.prefab);
        }
        return null;
    }

    public static string getHeroDeadSound(int heroId)
    {
        HeroPrefab prefab;
        if (heroResource.TryGetValue(heroId, out prefab))
        {
            if (!string.IsNullOrEmpty(prefab.deadSound))
            {
                // For example, deadsnd="cry" yields "sound/HeroTalk/cry"; a missing or empty
                // attribute yields null.
                return "sound/HeroTalk/" + prefab.deadSound;
            }
        }
        return null;
    }
    
    public static string getHeroShowSound(int heroId)
    {
        HeroPrefab prefab;
        if (heroResource.TryGetValue(heroId, out prefab))
        {
            if (!string.IsNullOrEmpty(prefab.showSound))
            {
                return "sound/HeroTalk/" + prefab.showSound;
            }
        }
        return null;
    }
      
    private static GameObject getHeroPrefeb(string heroName)
    {
        return LoadMgr.getHeroPrefabByHeroName(heroName);        
    }

    public static string getHeroNameSprite(int jobId)
    {
        HeroPrefab prefab;
        if (heroResource.TryGetValue(jobId, out prefab))
        {
            return prefab.namePic;
        }
        return null;
    }

    public static string getHeroIconName(int heroId)
    {
        // Unlike the other getters, this reads the job table rather than the prefab table, and it
        // returns an empty string instead of null for an unknown id.
        JobConfig config = JobTable.getJobById(heroId);
        if (config == null)
        {
            return string.Empty;
        }        
        int iconId = config.photoID;
        return IconTable.getIcon(iconId);
    }

    public static void loadResourcesAll()
    {
        // The returned objects are discarded; each call only has whatever effect LoadMgr's load by
        // name has.
        foreach (KeyValuePair<int, HeroPrefab> kv in heroResource)
        {
            getHeroPrefeb(kv.Value.prefab);
        }
    }
    
    public static HeroPrefab getHeroPrefabConfig(int heroId)
    {
        HeroPrefab prefab;
        if (heroResource.TryGetValue(heroId, out prefab))
        {
            return prefab;
        }
        return null;
    }
}
