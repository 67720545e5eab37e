using UnityEngine;

/// <summary>
/// A visual effect placed in the scene (buff glow, leader mark...); with a lifeTime in
/// milliseconds it removes itself once that has passed, otherwise it stays until destroyed.
/// </summary>
public class Effect : MonoBehaviour
{
	public float lifeTime;
	private float age;

	void Update()
	{
		if (lifeTime <= 0)
			return;
		age += Time.deltaTime * 1000;
		if (age >= lifeTime)
			destroy();
	}

	public void destroy()
	{
		Destroy(gameObject);
	}
}
