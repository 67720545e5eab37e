/*
 * Moves a projectile in a straight line from a start point, then sends it back toward that point
 * once it is flyDistance away. Each move call advances the position by speed times elapsed time
 * and raises the move, flyback and arrive events. Callers read getPosition and getRotation after
 * each step.
 */
using UnityEngine;


/// <summary> 飞行物的直线运动，超过距离会返回起点 </summary>
public class FlybackMove : ObjectMove
{
  public FlybackMove(Transform begin, Vector3 forward, float speed, float distance)
  {
    moveSpeed = speed;
    flyDistance = distance;

    init(begin, forward);
  }
  
  public event System.Action OnMove
  {
    add { _OnMove += value; }
    remove { _OnMove -= value; }
  }

  public event System.Action OnArrive
  {
    add { _OnArrive += value; }
    remove { _OnArrive -= value; }
  }

  public event System.Action OnFlyback
  {
    add { _OnFlyback += value; }
    remove { _OnFlyback -= value; }
  }


  public void init(Transform begin, Vector3 forward)
  {
    beginPosition = begin.position;
    // Normalizing makes moveSpeed the distance covered per unit of time, whatever the length of
    // forward.
    lineDirection = forward.normalized;

    position = beginPosition;
  }

  /// <summary>
  /// The step that sets arrive still returns false. From the next call on, move returns true and no
  /// longer moves.
  /// </summary>
  public bool move(float time)
  {
    // 已抵达
    if (arrive)
      return true;

    // 向前继续移动
    position += lineDirection * moveSpeed * time;
    if (_OnMove != null) _OnMove();
    
    if (backPhase == false)
    {
      Vector3 v = position - beginPosition;
      if (v.magnitude >= flyDistance)
      {
        // 逆向
        lineDirection = -lineDirection;

        backPhase = true;

        if (_OnFlyback != null) _OnFlyback();
      }
    }

    // 飞回至起始点，抵达
    if (backPhase == true)
    {
      // Arrival is within a tolerance of the start, or past it when a large step overshoots.
      if ((position - beginPosition).magnitude <= SceneConst.lengthUnit(0.2f) || Vector3.Dot(position - beginPosition, lineDirection) >= 0)
      {
        arrive = true;
        
        if (_OnArrive != null) _OnArrive();
      }
    }
    return false;
  }

  public Vector3 getPosition()
  {
    return position;
  }

  public Quaternion getRotation()
  {
    // lineDirection is negated on flyback, so the returned rotation turns around for the return
    // leg.
    return Quaternion.LookRotation(lineDirection);
  }

  public ITarget moveTarget()
  {
    return null;
  }

  private Vector3 beginPosition;
  private Vector3 position;
  private Vector3 lineDirection;

  bool arrive = false;
  bool backPhase = false;

  float flyDistance = 0.8f;
  float moveSpeed = SceneConst.lengthUnit(15);
  
  private event System.Action _OnMove;
  private event System.Action _OnArrive;
  private event System.Action _OnFlyback;
}
