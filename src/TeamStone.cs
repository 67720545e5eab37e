/*
 * Helper object for group movement. It either follows a bound character at a fixed offset,
 * re-placed every frame, or moves by its own navigation agent, and it raises onNavFinish when that
 * agent reports arrival.
 */
using System;
using UnityEngine;
/// <summary>
/// 是所有编队移动的辅助物体，提供NavMesh点位，和方向。每一个编队都拥有该物体。
/// </summary>
public class TeamStone : MonoBehaviour
{
    private NavCtrl navAgent;
    private ICharacter bindChar;
    private float bindOffset;
    private float bindAngel;
    private CharacterController ctrl;

    public Action onNavFinish { get; set; }

    public Vector3 getPosition()
    {
        return transform.position;
    }

    public static TeamStone create(Vector3 teamOrigin)
    {
        var go = Spawner.createEmpty(teamOrigin,Quaternion.Euler(0,0,0));
        TeamStone stone = go.AddComponent<TeamStone>();
        go.name = "TeamStone";
        return stone;
    }

    void Awake()
    {
        navAgent = gameObject.AddComponent<NavCtrl>();
        navAgent.OnNavigationFinish = navFinish;
       
    }

    void Update()
    {
        if(bindChar!=null)
        {
            transform.position = bindChar.getTransform().position;
            // Re-applies the stored offset from the character's current forward, turned by
            // bindAngel degrees about the world Y axis, so the stone turns with the character.
            transform.position += Quaternion.Euler(0, bindAngel, 0)*bindChar.getTransform().forward * bindOffset;
        }
    }

    public void move(Vector3 vector)
    {
        if (ctrl != null)
            ctrl.Move(vector);
        else
            transform.Translate(vector);
    }

    public void bindTo(ICharacter bindHero)
    {
        bindChar = bindHero;
        // Records the current distance, and the angle from the character's forward to the stone,
        // which Update uses to hold that placement.
        bindOffset = (transform.position - bindHero.getTransform().position).magnitude;
        bindAngel = BSCommon.AngleAroundAxis(bindHero.getTransform().forward, 
            (transform.position - bindHero.getTransform().position),bindHero.getUpDirection());
    }

    public void unbind()
    {
        bindChar = null;
    }


    void navFinish()
    {
        if (onNavFinish != null)
            onNavFinish();
    }

    public void navigationTo(Vector3 position)
    {
        // While bound, the stone follows the character and navigation requests are ignored.
        if (bindChar != null)
            return;
        navAgent.navigationTo(position, false);
    }

    public void destory()
    {

        Spawner.Destroy(gameObject);
    }
}
