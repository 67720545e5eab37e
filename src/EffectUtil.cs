using UnityEngine;

/// <summary>
/// Puts an effect on a unit: on a body point of a character or on a plain object. Attach modes
/// that attach parent the effect to the point; the others only place it there.
/// </summary>
public static class EffectUtil
{
	public static Effect createOnCharacter(ICharacter character, BodyPositionEnum position, string effectId, EffectAttachMode mode)
	{
		return createOnCharacter(character, position, EffectTable.prefab(effectId), mode);
	}

	public static Effect createOnCharacter(ICharacter character, BodyPositionEnum position, GameObject prefab, EffectAttachMode mode)
	{
		Transform point = character.getSkillPositions().getPosition(position);
		return create(point != null ? point : character.getTransform(), prefab, mode);
	}

	public static Effect createOnSimpleObject(Transform transform, string effectId, EffectAttachMode mode)
	{
		return create(transform, EffectTable.prefab(effectId), mode);
	}

	private static Effect create(Transform point, GameObject prefab, EffectAttachMode mode)
	{
		GameObject gameObject = Spawner.Spawn(prefab, point.position, point.rotation);
		if (mode == EffectAttachMode.Attach || mode == EffectAttachMode.AttachNoRotation)
			gameObject.transform.parent = point;
		Effect effect = gameObject.GetComponent<Effect>();
		if (effect == null)
			effect = gameObject.AddComponent<Effect>();
		return effect;
	}
}
