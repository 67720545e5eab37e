/*
 * Reports killed heroes of a trial as a list of integers.
 */
using System.Collections.Generic;

public interface IHeroTrialDetail
{
	List<int> getKilledHero();
}
