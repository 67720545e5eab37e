/*
 * Registry of the units alive in a scene, owned by UnitSpawner. allTargets indexes every
 * registered target by ID for lookup, and per-kind collections hold characters, buildings (towers
 * and barriers, keyed by building id), cages, world-boss parts and buffers. Each add also
 * registers the unit in allTargets, and each remove deletes it from both the kind collection and
 * allTargets. Boxes live only in allTargets, and buffers only in bufferList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneUnits
{

    /// <summary>
    /// A later unit with the same ID replaces the earlier one here, through addToAllTargets.
    /// </summary>
    private Dictionary<string, ITarget> allTargets = new Dictionary<string, ITarget>();
    private HashSet<ICharacter> characters = new HashSet<ICharacter>();
    /// <summary>
    /// Keyed by the id the caller passes, which can differ from the target's own ID; remove(string)
    /// therefore clears each map by its own key.
    /// </summary>
    private Dictionary<string, ITarget> buildings = new Dictionary<string, ITarget>();
    private List<ICage> allCages = new List<ICage>();
	
	public List<IBuffer> bufferList = new List<IBuffer> ();
    //在这里我们将世界boss也作为一个target对待
    private List<ITarget> worldBoss = new List<ITarget>();

    /// <summary>
    /// Replaces rather than throws on a duplicate ID, so re-registering a unit is harmless here.
    /// </summary>
    private void addToAllTargets(ITarget target)
    {
        if (allTargets.ContainsKey(target.ID))
        {
            allTargets.Remove(target.ID);
        }
        allTargets.Add(target.ID, target);
    }
    //检查是否有剩余的敌人
    public bool hasAliveEnemy()
    {
        // Only red-camp units count as enemies, and only characters and buildings are checked;
        // cages, boxes and world-boss parts are ignored.
        foreach (ICharacter chara in characters)
        {
            if (chara.Alive && chara.camp == CampEnum.CampRed)
            {
                return true;
            }
        }
        foreach (ITarget tower in buildings.Values)
        {
            if (tower.Alive && tower.camp == CampEnum.CampRed)
            {
                return true;
            }
        }
        return false;
    }
    //击杀所有的敌人
    public void killAllAliveEnemy()
    {
        foreach (ICharacter chara in characters)
        {
            if (chara.Alive && chara.camp == CampEnum.CampRed)
            {
                chara.dead();
            }
        }
        foreach (ITarget tower in buildings.Values)
        {
            if (tower.Alive && tower.camp == CampEnum.CampRed)
            {
                tower.dead();
            }
        }
    }

    public void addCharacter(ICharacter chara)
    {
        characters.Add(chara);

        addToAllTargets(chara);
    }

    public void addCage(ICage cage)
    {
        allCages.Add(cage);

        addToAllTargets(cage);
    }

    public void addBox(IBox box)
    {
        addToAllTargets(box);
    }

    public List<ICage> getAllCage()
    {
        return allCages;
    }
    public void addBuilding(string id, ITarget tower)
    {
        // Dictionary.Add throws on a repeated building id, unlike allTargets, which replaces.
        buildings.Add(id, tower);
        addToAllTargets(tower);
    }

    public ITarget getBuilding(string id)
    {
        ITarget result;
        if (buildings.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }

    public void remove(ICharacter chara)
    {
        if (characters.Contains(chara))
        {
            characters.Remove(chara);
        }
        // Clears the allTargets entry even when the character was not in the set.
        allTargets.Remove(chara.ID);
    }

    public void remove(string buildingId)
    {
        if (buildings.ContainsKey(buildingId))
        {
            ITarget target;
            buildings.TryGetValue(buildingId, out target);
            buildings.Remove(buildingId);
            allTargets.Remove(target.ID);
        }

    }

    public void remove(ICage cage)
    {
        allCages.Remove(cage);
        allTargets.Remove(cage.ID);
    }

    public void remove(IBox box)
    {
        allTargets.Remove(box.ID);
    }

    public HashSet<ICharacter> getAllCharacters()
    {
        return characters;
    }
    /// <summary>
    /// Returns a new list that holds only alive characters of the given camp.
    /// </summary>
    public List<ICharacter> getCharactersByCamp(CampEnum camp)
    {
        List<ICharacter> result = new List<ICharacter>();
        foreach (ICharacter chara in characters)
        {
            if (chara.Alive && chara.camp == camp)
            {
                result.Add(chara);
            }

        }
        return result;

    }
    /// <summary>
    /// Returns a copy, so callers can change the list without affecting the registry.
    /// </summary>
    public List<ITarget> getAllBuilding()
    {
        List<ITarget> result = new List<ITarget>();
        foreach (ITarget tower in buildings.Values)
        {
            result.Add(tower);

        }
        return result;
    }
    /// <summary>
    /// A live view: it reflects later adds and removes, and it must not be enumerated while units
    /// are being added or removed.
    /// </summary>
    public ICollection<ITarget> getAllTargets()
    {
        return allTargets.Values;
    }

    public ICharacter getCharacterByID(string id)
    {
        // Linear scan over characters only; getTargetById uses the dictionary but also returns
        // non-character targets.
        foreach (ICharacter chara in characters)
        {
            if (chara.ID == id)
            {
                return chara;
            }
        }
        return null;
    }



    //读取指定的对象
    public ITarget getTargetById(string id)
    {
        ITarget target;
        if (allTargets.TryGetValue(id, out target))
        {
            return target;
        }
        return null;
    }
	
	public void addWorldBoss(ITarget target)
	{
		worldBoss.Add(target);
		addToAllTargets(target);
    }
    public void removeWorldboss(ITarget target){
        if (worldBoss.Contains(target))
        {
            worldBoss.Remove(target);
        }
        allTargets.Remove(target.ID);
    }

    public List<ITarget> getWorldBoss()
    {
        return worldBoss;
    }
}
