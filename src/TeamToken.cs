/*
 * Tracks which team member holds the token. It subscribes to each live member's ultimate-skill and
 * death events, and when the current holder casts or dies, the token moves to the next original,
 * living member, wrapping around the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// 队伍令牌，在指令技能施放后增加
/// </summary>
public class TeamToken
{
    public List<TeamMember> teamHeros;
    /// <summary>
    /// 0为队首。
    /// </summary>
    private int tokenPosition;

    public TeamToken()
    {
    }
    /// <summary>
    /// 获取令牌持有人
    /// </summary>
    /// <returns></returns>
    public ICharacter currentTokenHero()
    {
        return teamHeros[tokenPosition].HeroLogic;
    }
    /// <summary>
    /// 优先按照职业顺序选择英雄，然后设置令牌保有人
    /// </summary>
    /// <param name="heros"></param>
    public void setTeamMembers(List<TeamMember> heros,List<int> jobList = null)
    {
        teamHeros = heros;
        tokenPosition = 0;
        //初始化英雄，添加侦听
        foreach (var member in heros)
        {
            if (member.Alive)
            {
                // Copied into a loop-local variable so that each handler compares against its own
                // hero.
                ICharacter hero = member.HeroLogic;
                hero.OnCastSkill += (target, skill) => {
                    if (skill == SkillColumn.SkillUltimate)
                    {
                        heroCastSkill(hero);
                    }
                };
                hero.DeadListener += () => heroDead(hero);
            }

        }
        //按照职业挑选英雄，职业不固定。
        if (jobList != null)
        {
            // Rebuilds the list in jobList order. Heroes whose job is not listed are dropped, and
            // a hero whose job is listed twice appears twice. The listeners above are attached
            // before this filter, from the full list.
            List<TeamMember> jobHeroList = new List<TeamMember>();
            foreach (var jobId in jobList)
            {
                foreach (var hero in heros)
                {
                    if(hero.HeroData.getJobId()==jobId)
                    {
                        jobHeroList.Add(hero);
                    }
                }
            }
            teamHeros = jobHeroList;
        }


    }
    private void tokenMoveNext()
    {
        int heroNum = teamHeros.Count;
        // Steps at most Count times. With 3 heroes, the token at 2 and hero 0 dead, position 0 is
        // skipped and the token stops at 1. If no member qualifies, the token ends back where it
        // started.
        for (int i = 0; i < heroNum; i++)
        {
            tokenPosition++;
            if (tokenPosition >= teamHeros.Count)
            {
                tokenPosition = 0;
            }
            if (teamHeros[tokenPosition].origMember)
            {
                if (teamHeros[tokenPosition].Alive)
                    break;
            }
        }
    }

    private void heroCastSkill(ICharacter hero)
    {
        if (teamHeros[tokenPosition].HeroLogic == hero)
        {
            tokenMoveNext();
        }
    }
    private void heroDead(ICharacter hero)
    {
        if (teamHeros[tokenPosition].HeroLogic == hero)
        {
            tokenMoveNext();
        }
    }

}
