/*
 * Runs short camera shakes: CameraShake is a one-shot component that offsets Camera.main from a
 * saved position and puts it back when done, while ShakeHelper yields the decaying per-frame
 * offset that both it and CameraFollow use.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	private static CameraShake Instance;
	private Vector3 orig;
	private ShakeHelper shakeHelper = new ShakeHelper();
	
	public static void shake()
	{
		if(Instance != null)
		{
			// Ending the old shake first restores the camera, so orig is captured unshaken.
			Instance.finish();
		}
		
		CameraShake cameraShake = Spawner.createEmpty().AddComponent<CameraShake>();
		Instance = cameraShake;
		cameraShake.orig = Camera.main.transform.position;

		cameraShake.shakeHelper.start(1, 0.2f, 0.1f, 3, 0.5f);
	}
	
	void Update()
	{
		if (!shakeHelper.Valid)
		{
			finish();
			return;
		}
		
		Vector3 shakeV = shakeHelper.getShake();
		Camera.main.transform.position = orig + shakeV;
	}
	
	public void finish()
	{
		Camera.main.transform.position = orig;
		Spawner.Destroy(gameObject);
		Instance = null;
	}
}

public class ShakeHelper
{
	private bool shakeFlag;
	private float angel;
	private int shakeType;
	private Vector3 randShake1;
	private Vector3 randShake2;
	
	private float decayTime = 1;
	private float xScale = 2;
	private float yScale = 1;
	private float shakeFrenquence = 2;
	public ShakeHelper()
	{
		shakeFlag = false;
	}
	
	public bool Valid
	{get {return shakeFlag;}}
	
	public void start(int shakeType, float xScale, float yScale, float shakeFrenquence, float decayTime)
	{
		shakeFlag = true;
		angel = 0;
		randShake1 = Vector3.zero;
		randShake2 = Vector3.zero;
		this.shakeType = shakeType;
		this.xScale = xScale;
		this.yScale = yScale;
		this.shakeFrenquence = shakeFrenquence;
		this.decayTime = decayTime;
	}
	
	public Vector3 getShake()
	{
		if (shakeType == 1)
			return randomShake();
		return circleSahke();
	}
	
	private Vector3 circleSahke()
	{
		Vector3 shake;
		shake.x = Mathf.Sin(angel * Mathf.Deg2Rad) * xScale;
		shake.y = Mathf.Cos(angel * Mathf.Deg2Rad) * yScale;
		shake.z = 0;
		
		decayByTime();
		
		return shake;
	}
	
	private Vector3 randomShake()
	{
		// Random mode picks a new point every 36 degrees of phase, ten per cycle, and glides from
		// the previous one; both start at zero, so the first stretch yields no offset.
		if (angel > 36)
		{
			angel = 0;
			randShake1 = randShake2;
			// random(-s, s), so the offset points either way around the position.
			randShake2.x = BSRandom.random(-xScale, xScale);
			randShake2.y = BSRandom.random(-yScale, yScale);
			randShake2.z = 0;
		}
		
		decayByTime();
		
		return Vector3.Lerp(randShake1, randShake2, angel/36);
	}
	
	private void decayByTime()
	{
		angel = Time.deltaTime * 360 * shakeFrenquence + angel;
		// Scales shrink linearly to zero over decayTime: with 0.5 s and 0.1 s frames the factors
		// 0.4/0.5, then 0.3/0.4, leave 80% and then 60%.
		xScale = xScale * (decayTime - Time.deltaTime) / decayTime;
		yScale = yScale * (decayTime - Time.deltaTime) / decayTime;
		decayTime -= Time.deltaTime;
		if (decayTime <= 0)
			shakeFlag = false;
	}
}
