// Stand-in for Unity's colliders and CharacterController: holders of their values. Nothing collides;
// CharacterController.Move just moves the transform.
namespace UnityEngine
{
    public enum CollisionFlags { None = 0 }

    public class Collider : Behaviour
    {
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    public class CharacterController : Collider
    {
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
        }
    }
}
