/*
 * Moves an object in a straight line at constant speed, either to a fixed point or to an end
 * transform whose position is read again on every step. Each move call advances by speed times
 * elapsed time. When the remaining distance fits in one step, it snaps onto the target, raises
 * both events and latches arrival.
 */
using UnityEngine;

/// <summary> 需要移动的目标，直线运动 </summary>
public class LineMove : ObjectMove
{
  public LineMove(Transform myObj, Transform begin, Transform end, float speed, ITarget moveTarget)
  {
    this.myObj = myObj;
    this.moveTarget = moveTarget;

    moveSpeed = speed;
    moveableTarget = end;

    init(begin, end);
  }

  public LineMove(Transform myObj, Transform begin, Vector3 end, float speed, ITarget moveTarget)
  {
    this.myObj = myObj;
    this.moveTarget = moveTarget;

    moveSpeed = speed;

    init(begin, end);
  }

  /// <summary>
  /// 指定方向、长度的直线走法
  /// </summary>
  /// <param name="begin">起点</param>
  /// <param name="direction">方向</param>
  /// <param name="distance">长度</param>
  /// <param name="speed">速度</param>
  public LineMove(Vector3 begin, Vector3 direction, float distance, float speed)
  {
    moveSpeed = speed;
    // The target comes straight from direction and distance: begin (0,0,0), direction (0,0,5) and
    // distance 3 give (0,0,3). No transform is tracked in this case.
    targetPosition = begin + direction.normalized * distance;

    lineDirection = direction.normalized;
    rotation = Quaternion.LookRotation(lineDirection);

    position = begin;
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

  ITarget ObjectMove.moveTarget()
  {
    return moveTarget;
  }

  public void init(Transform begin, Transform end)
  {
    Vector3 beginPosition = begin.position;
    targetPosition = end.position;

    lineDirection = (targetPosition - begin.position).normalized;
    rotation = Quaternion.LookRotation(lineDirection);

    position = beginPosition;
  }

  public void init(Transform begin, Vector3 end)
  {
    Vector3 beginPosition = begin.position;
    targetPosition = end;
    
    lineDirection = (targetPosition - begin.position).normalized;
    rotation = Quaternion.LookRotation(lineDirection);

    position = beginPosition;
  }

  public bool move(float time)
  {
    // 已抵达
    if (arrive)
      return true;

    // 目标跟踪
    if (moveableTarget != null)
    {
      targetPosition = moveableTarget.position;

      // While tracking, the heading runs from myObj's transform position toward the target, but
      // the distance check below uses the internal position.
      lineDirection = (targetPosition - myObj.position).normalized;

      rotation = Quaternion.LookRotation(lineDirection);
    }

    float dist = (targetPosition - position).magnitude;
    // Snapping here prevents overshoot. With speed 10 and time 0.1 the step is 1, so a remaining
    // distance of 0.8 puts position on the target and this call returns true.
    if (dist <= moveSpeed * time)
    {
      position = targetPosition;
      arrive = true;
      if (_OnMove != null) _OnMove();
      if (_OnArrive != null) _OnArrive();
      return true;
    }

    position += lineDirection * moveSpeed * time;
    if (_OnMove != null) _OnMove();
    
    return false;
  }
  
  public Vector3 getPosition()
  {
    return position;
  }

  public Quaternion getRotation()
  {
    return rotation;
  }
  private Vector3 position;
  private Quaternion rotation;
  
  Vector3 lineDirection;
  Vector3 targetPosition;

  bool arrive;

  float moveSpeed = SceneConst.lengthUnit(30);

  ITarget moveTarget;
  Transform moveableTarget;

  Transform myObj;

  private event System.Action _OnMove;
  private event System.Action _OnArrive;
}
