// Stand-in for Unity (the engine can't be had here): objects, their parents and their components.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag;
        public bool activeSelf = true;
        public readonly Transform transform;
        public readonly List<Component> componentes = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Motor.objetos.Add(this);
        }

        // Active when it and every parent are active.
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var componente = new T { gameObject = this };
            componentes.Add(componente);
            return componente;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position; // world position
        /// <summary>
        /// Moving a parent moves no child here, unlike Unity.
        /// </summary>
        public Transform parent;
        public string tag => gameObject.tag;
    }

    // A box centred on its object.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }
}
