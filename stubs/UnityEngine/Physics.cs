// Stand-in for Unity (the engine can't be had here): cameras and rays cast against the box colliders.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        /// <summary>
        /// Any active camera counts here, while Unity wants the MainCamera tag.
        /// </summary>
        public static Camera main => Motor.Activos<Camera>().FirstOrDefault();

        // A screen point (x, y) is the world point (camera.x + x, camera.y + y).
        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray { origin = new Vector3(transform.position.x + position.x, transform.position.y + position.y, transform.position.z) };
    }

    // Cast along +z.
    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float mejor = 0;
            foreach (var caja in Motor.Activos<Collider>())
            {
                Vector3 p = caja.transform.position, s = caja.size, o = ray.origin;
                float distancia = Math.Max(0, p.z - s.z / 2 - o.z);
                if (Math.Abs(p.x - o.x) * 2 <= s.x && Math.Abs(p.y - o.y) * 2 <= s.y && p.z + s.z / 2 >= o.z
                    && distancia <= maxDistance && (hitInfo.transform == null || distancia < mejor))
                {
                    mejor = distancia;
                    hitInfo.transform = caja.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
