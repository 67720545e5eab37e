/*
 * Spawns a brief character from hero data at a pose and camp.
 */
using System;
using UnityEngine;

public interface ISampleFight
{
	event Action<GameObject> OnCreateEffect;

	IBriefCharacter create(HeroData heroData, Vector3 position, Quaternion rotation, CampEnum camp);
}
