// Stand-in for Unity's cameras and physics queries: a ray from the camera through a screen point,
// cast against the active, enabled BoxColliders, each an upright box of its size at its transform.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>The active, enabled camera on an object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                    if (go.camera && go.camera.enabled) return go.camera;
                return null;
            }
        }

        /// <summary>A perspective ray; fieldOfView is vertical, as in Unity.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float scale = (float)Math.Tan(fieldOfView * Math.PI / 360);
            float aspect = (float)Screen.width / Screen.height;
            Vector3 view = new Vector3((2 * position.x / Screen.width - 1) * scale * aspect, (2 * position.y / Screen.height - 1) * scale, 1f);
            Vector3 e = transform.eulerAngles;
            return new Ray(transform.position, Quaternion.Euler(e.x, e.y, e.z) * view);
        }
    }

    public struct Ray
    {
        internal Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction * (1f / direction.magnitude);
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>Distance along the ray to the box, or infinity on a miss (slab test).</summary>
        internal float Distance(Ray ray)
        {
            float near = 0f, far = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float low = transform.position[axis] - size[axis] / 2, high = transform.position[axis] + size[axis] / 2;
                float o = ray.origin[axis], d = ray.direction[axis];
                if (d == 0f)
                {
                    if (o < low || o > high) return float.PositiveInfinity;
                    continue;
                }
                float t1 = (low - o) / d, t2 = (high - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : float.PositiveInfinity;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest active, enabled BoxCollider on the ray.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (GameObject go in Host.scene)
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (!go.activeSelf || !box || !box.enabled) continue;
                float distance = box.Distance(ray);
                if (distance < nearest)
                {
                    nearest = distance;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider;
        }
    }

    /// <summary>What the host hands OnCollisionEnter: the other object.</summary>
    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; private set; }
        public Transform transform { get { return gameObject.transform; } }
    }
}
