using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Every job (hero or monster kind), from config/Common/job: rows
/// id name photo star rare major type pos row element skills, where skills lists the skill id of
/// each skill column in column order (0 for an empty column).
/// </summary>
public static class JobTable
{
    static Dictionary<int, JobConfig> jobTable = new Dictionary<int, JobConfig>();
    static List<int> jobIdList = new List<int>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/job");
        foreach (XmlNode node in doc.GetElementsByTagName("root")[0])
        {
            XmlElement ele = node as XmlElement;
            if (ele == null)
                continue;
            JobConfig job = new JobConfig();
            job.id = XmlLoad.convertID(ele.GetAttribute("id"));
            job.name = ele.GetAttribute("name");
            job.photoID = XmlLoad.convertInt(ele.GetAttribute("photo"));
            job.activeStar = XmlLoad.convertInt(ele.GetAttribute("star"));
            job.rare = XmlLoad.convertInt(ele.GetAttribute("rare"));
            job.major = XmlLoad.convertInt(ele.GetAttribute("major"));
            job.type = XmlLoad.convertInt(ele.GetAttribute("type"));
            job.PositionCorrection = XmlLoad.convertFloat(ele.GetAttribute("pos"));
            job.row = (HeroRowEnum)XmlLoad.convertInt(ele.GetAttribute("row"));
            job.element = (ElementType)XmlLoad.convertInt(ele.GetAttribute("element"));
            job.skills = XmlLoad.convertIntArray(ele.GetAttribute("skills"));
            jobTable.Add(job.id, job);
            if (job.type == (int)JOB_TYPE.Hero)
                jobIdList.Add(job.id);
        }
    }

    /// <summary>Null for an unknown id.</summary>
    public static JobConfig getJobById(int id)
    {
        JobConfig job;
        jobTable.TryGetValue(id, out job);
        return job;
    }

    /// <summary>The hero jobs' ids (the ones a player can collect), in file order.</summary>
    public static List<int> getJobIdList()
    {
        return jobIdList;
    }
}

public class JobConfig
{
    public int id;
    public string name;
    /// <summary>Icon id (IconTable) of the job's portrait.</summary>
    public int photoID;
    public int activeStar;
    /// <summary>An EquipmentRare value.</summary>
    public int rare;
    /// <summary>A JOB_MAJOR_ATTRIB value.</summary>
    public int major;
    /// <summary>A JOB_TYPE value; 0 is a hero.</summary>
    public int type;
    /// <summary>Height the model is raised by when shown in the UI.</summary>
    public float PositionCorrection;
    public HeroRowEnum row;
    public ElementType element;
    /// <summary>Skill id per skill column (SkillColumn order); shorter when the last ones are empty.</summary>
    public int[] skills;

    /// <summary>The skill id of a column, 0 when the column is empty.</summary>
    public int getSkillId(int column)
    {
        return column >= 0 && column < skills.Length ? skills[column] : 0;
    }
}
