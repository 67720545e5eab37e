/*
 * Spawns an unattached ring effect around a character and adds this component to the ring's
 * object, so that each frame Update moves the ring to the leader's position instead of relying on
 * parenting.
 */
using UnityEngine;

public class LeaderScope : MonoBehaviour
{
    Effect scopeEffect;

    ICharacter leader;

	float spinSpeed = 500;

    public static LeaderScope create(ICharacter leader,float radius)
    {
        Effect scopeEffect = EffectUtil.createOnCharacter(leader, BodyPositionEnum.Self, EffectTable.prefab(EffectTable.Fight_LeaderScope), EffectAttachMode.None);

		if(scopeEffect != null)
		{
			// 尺寸修正(没有办法只能硬编码造成理解困难)
			float scale = radius / 0.1f;
			// Only x and z are scaled and height stays 1; for radius 1 the scale is 1 / 0.1 = 10.
			scopeEffect.gameObject.transform.localScale = new Vector3(scale, 1f, scale);
		}

		if (scopeEffect == null)
			return null;
		LeaderScope leaderScope = scopeEffect.gameObject.AddComponent<LeaderScope>();

        leaderScope.leader = leader;

		leaderScope.scopeEffect = scopeEffect;

		return leaderScope;
    }

	void Update()
    {
        // Once the leader is no longer alive, the effect is released and positioning stops for
        // that frame.
        if (!leader.Alive)
        {
            destory();
			return;
        }

		if( leader != null && leader.Alive && leader.getTransform() != null )
        {
            transform.position = leader.getPosition();
        }
    }
	
    public void destory()
    {
        if (scopeEffect != null)
        {
        	scopeEffect.destroy();
            scopeEffect = null;
        }
    }
}
