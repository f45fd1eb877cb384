// Stand-in for UnityEngine's physics and rendering components that the scripts call: Rigidbody,
// Collider, BoxCollider, Collision and Renderer. Engine.Step moves bodies and sends the contact messages.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public bool freezeRotation;
    }

    public class Collider : Component
    {
        bool on = true;
        public bool isTrigger;

        /// <summary>A collider turned off forgets what it touched, so turning it on again touches anew.</summary>
        public bool enabled
        {
            get => on;
            set
            {
                if (value == on)
                {
                    return;
                }
                on = value;
                if (!value)
                {
                    Engine.Forget(this);
                }
            }
        }
    }

    /// <summary>An axis-aligned box of that size centred on the object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }

        public GameObject gameObject { get; }
    }

    public class Renderer : Component
    {
        public int sortingOrder;
    }
}
