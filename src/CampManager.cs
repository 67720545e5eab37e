/*
 * Maps a pair of camps to a relation: blue and red are hostile to each other and friendly to their
 * own camp, while any pairing with the neutral camp or another value is neutral.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampManager
{
    private List<ITeam> sceneTeams = new List<ITeam>();

    /// <summary>
    /// Symmetric: Red against Blue and Blue against Red both give Hostile.
    /// </summary>
    public static Relation calcRelation(CampEnum campA, CampEnum campB)
    {
        switch (campA)
        {
            case CampEnum.CampBlue:
                switch (campB)
                {
                    case CampEnum.CampRed:
                        return Relation.Hostile;
                    case CampEnum.CampBlue:
                        return Relation.Friendly;
                    default:
                        return Relation.Neutral;
                }
            case CampEnum.CampRed:
                switch (campB)
                {
                    case CampEnum.CampBlue:
                        return Relation.Hostile;
                    case CampEnum.CampRed:
                        return Relation.Friendly;
                    default:
                        return Relation.Neutral;
                }
            case CampEnum.CampNeutral:
                return Relation.Neutral;
        }
        return Relation.Neutral;
    }
}
