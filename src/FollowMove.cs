/*
 * Ties a flying object to a transform, reading its position and rotation live. move only raises
 * the move event and returns false, so this motion never reports completion by itself.
 */
using UnityEngine;

/// <summary>
/// 飞行物对象永久跟随目标
/// 自己永远不会主动结束
/// </summary>
public class FollowMove : ObjectMove
{
  public FollowMove(Transform follow)
  {
    init(follow, null);
  }	

  public event System.Action OnMove
  {
    add { _OnMove += value; }
    remove { _OnMove -= value; }
  }

  public event System.Action OnArrive { add { _OnArrive += value; } remove { _OnArrive -= value; } }

  public void init(Transform begin, Transform end)
  {
    followTransform = begin;
  }

  public bool move(float time)
  {
    if (_OnMove != null) _OnMove();
    return false;
  }

  public Vector3 getPosition()
  {
    // The transform is read on every call, so the object tracks it as it moves.
    return followTransform.position;
  }

  public Quaternion getRotation()
  {
    return followTransform.rotation;
  }

  public ITarget moveTarget()
  {
    return null;
  }

  Transform followTransform;
  
  private event System.Action _OnMove;
  private event System.Action _OnArrive;
}
