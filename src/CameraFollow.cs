/*
 * Drives Camera.main to follow one Transform through a single live component kept in Instance,
 * created by the first followTarget and destroyed by stop. The offset settings are static:
 * calcOffset turns the default offset, optionally adjusted by a CameraDrag, into
 * finalCameraOffset, which every pose calculation adds to a position. Update either eases from a
 * saved start pose to the live pose during a smooth change or rewrites the live pose, then adds
 * shake on top. pause freezes all of this, shake included.
 */
using UnityEngine;

class CameraFollow : MonoBehaviour 
{
	private Transform target;
	static CameraDrag cameraDrag;
	static CameraOffset defaultCameraOffset;
	ShakeHelper shakeHelper = new ShakeHelper();
	static bool pauseFlag = false;
	static CameraOffset finalCameraOffset = new CameraOffset();
	
	CameraPosition changeBeginPosition;
	float changeProcessTime;
	float changeElapse = 0;
	bool changing;

	static CameraFollow Instance { get; set; }
	
	/// <summary>
	/// Only stores the setting; calcOffset has to run for it to take effect.
	/// </summary>
	static void setOffset(CameraSetting setting)
	{
		defaultCameraOffset = setting.offset;
		cameraDrag = setting.drag;
	}
	
	/// <summary>
	/// calcOffset reads defaultCameraOffset, so the first call needs a setting unless one was
	/// stored earlier; the static pause flag is reset only when a new component is created.
	/// </summary>
	public static CameraFollow followTarget(Transform target, CameraSetting offset = null)
	{
		if (Instance != null)
		{	
			Instance.target = target;
			if (offset != null)
			{
				setOffset(offset);
			}
			Instance.calcOffset();
			return Instance;
		}
		
		GameObject go = Spawner.createEmpty();
		CameraFollow cameraFollow = go.AddComponent<CameraFollow>();
		Instance = cameraFollow; 
		cameraFollow.target = target;
		if (offset != null)
		{
			setOffset(offset);
		}
		cameraFollow.calcOffset();
		cameraFollow.name = "CameraFollow";
		pauseFlag = false;
		return cameraFollow;
	}
	
	public static Transform getFollowTarget()
	{
		return Instance.target;
	}

	public static void smoothChange(Transform newTarget, float time)
	{
		if (Instance == null)
			return ;

		// The start pose is taken before the target swap, so the ease begins where the old target
		// put the camera.
		Instance.changeBeginPosition = CameraFollow.getPosition();
		Instance.changing = true;
		Instance.changeProcessTime = time;
		Instance.changeElapse = 0;
		Instance.target = newTarget;
	}

	public static void smoothChangeOffset(CameraSetting newOffset, float time)
	{
		if (Instance == null)
			return ;
		// The snapshot is taken before calcOffset, so the start pose still uses the old offset.
		Instance.changeBeginPosition = CameraFollow.getPosition();
		Instance.changing = true;
		Instance.changeProcessTime = time;
		Instance.changeElapse = 0;

		defaultCameraOffset = newOffset.offset;
		cameraDrag = newOffset.drag;
		Instance.calcOffset();
	}
	
	public static void pause()
	{
		pauseFlag = true;
	}
	
	public static void resume()
	{
		pauseFlag = false;
	}

	// 震动
	public static void shake()
	{
		if (Instance == null || Instance.shakeHelper == null)
			return ;
		Instance.shakeHelper.start(1, 0.2f, 0.1f, 10, 1f);
	}

	public static void shake(int degree)
	{
		// Degrees with no table entry fall back to the default shake.
		ShakeParam sparam = ShakeTable.getShakeParam(degree);
		if (sparam != null)
			shake(sparam);
		else
			shake();
	}
	
	public static void shake(ShakeParam sp)
	{
		if (Instance == null || Instance.shakeHelper == null)
			return ;
		Instance.shakeHelper.start(sp.shakeType, sp.xScale, sp.yScale, sp.frequence, sp.decayTime);
	}

	public static void shake(int shakeType, float xScale, float yScale, float shakeFrenquence, float decayTime)
	{
		Instance.shakeHelper.start(shakeType, xScale, yScale, shakeFrenquence, decayTime);
	}	

	public static CameraPosition getPosition()
	{
		if (Instance != null)
			return Instance.calcPosition();
		return null;
	}

	public CameraPosition calcPosition()
	{
		CameraPosition cameraPosition = new CameraPosition();
		cameraPosition.position = target.position + finalCameraOffset.offset;
		cameraPosition.fov = finalCameraOffset.fov;
		cameraPosition.rotation = Quaternion.Euler(finalCameraOffset.euler);
		return cameraPosition;
	}
	
	/// <summary>
	/// The pose the camera would take if the target stood at offsetTo, with the current final
	/// offset.
	/// </summary>
	public static CameraPosition calcPosition(Vector3 offsetTo)
	{
		CameraPosition cameraPosition = new CameraPosition();
		cameraPosition.position = offsetTo + finalCameraOffset.offset;
		cameraPosition.fov = finalCameraOffset.fov;
		cameraPosition.rotation = Quaternion.Euler(finalCameraOffset.euler);
		return cameraPosition;
	}

	void Update()
	{
		if (pauseFlag)
			return;
		if (changing)
		{
			changeElapse += Time.deltaTime;
			if (changeElapse >= changeProcessTime)
			{
				changeElapse = changeProcessTime;
				changing = false;
			}
			// The end pose is recomputed every frame, so a moving target is tracked while the ease
			// runs.
			// A change of no duration lands on the end pose at once.
			float ratio = changeProcessTime > 0 ? changeElapse / changeProcessTime : 1f;
			Vector3 newPosition = Vector3.Lerp(changeBeginPosition.position, CameraFollow.getPosition().position, ratio);
			Quaternion newRotation = Quaternion.Lerp(changeBeginPosition.rotation, CameraFollow.getPosition().rotation, ratio);
			float newFov = Mathf.Lerp(changeBeginPosition.fov, CameraFollow.getPosition().fov, ratio);
			
			Camera.main.transform.position = newPosition;
			Camera.main.fov = newFov;
			Camera.main.transform.rotation = newRotation;
		}
		else if (target != null)
		{
			// Outside a change the live pose is rewritten every frame.
			CameraFollow.getPosition().writeMainCamera();
		}
		
		if (shakeHelper != null && shakeHelper.Valid)
		{
			// Shake is added after the pose is written, so it sits on top of the follow pose.
			Camera.main.transform.position = Camera.main.transform.position + shakeHelper.getShake();
		}
	}

	public static void stopFollow()
	{
		if (Instance != null)
			Instance.stop();
	}

	public void stop()
	{
		Spawner.Destroy(gameObject);
		Instance = null;
	}
	
	public static void updateOffset()
	{
		if (Instance == null)
			return ;
		Instance.calcOffset();
	}
	
	/// <summary>
	/// With a drag, the default pose is built at the target, adjusted by offsetCamera and stored as
	/// its difference from the target: target (5,0,0), offset (0,10,-8) gives (5,10,-8), and if the
	/// drag returns (6,10,-8) the stored offset is (1,10,-8). It is not recomputed as the target
	/// moves; updateOffset does that.
	/// </summary>
	private void calcOffset()
	{
		if (cameraDrag != null)			// 固定人物在屏幕的哪个位置
		{
			CameraPosition position = new CameraPosition();
			position.position = target.position + defaultCameraOffset.offset;
			position.rotation = Quaternion.Euler(defaultCameraOffset.euler);
			position.fov = defaultCameraOffset.fov;
			CameraPosition newPosition = cameraDrag.offsetCamera(target.position, position);
			finalCameraOffset.offset = newPosition.position - target.position;
			finalCameraOffset.euler = newPosition.rotation.eulerAngles;
			finalCameraOffset.fov = newPosition.fov;
		}
		else
		{
			finalCameraOffset.offset = defaultCameraOffset.offset;
			finalCameraOffset.euler = defaultCameraOffset.euler;
			finalCameraOffset.fov = defaultCameraOffset.fov;
		}
	}
}
