// Stand-in for Unity (the engine can't be had here): the engine's own part that the scripts rely on.
// The host registers how each level is built and lets game time pass in frames of 10 ms; each frame
// sends Start, Update, the due invokes and the triggers, then loads a pending level.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        /// <summary>
        /// Every frame here is a fixed 10 ms of game time, unlike Unity, whose frame time varies;
        /// Esperar(1.5f) runs 150 frames.
        /// </summary>
        public const float duracion = 0.01f;
        public static readonly Dictionary<string, Action> niveles = new Dictionary<string, Action>();
        public static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<Invocacion> invocaciones = new List<Invocacion>();
        static HashSet<(Collider, Collider)> pares = new HashSet<(Collider, Collider)>();
        internal static string pendiente;
        internal static int cuadro;
        public static float tiempo => cuadro * duracion;

        internal record Invocacion(MonoBehaviour quien, MethodInfo metodo, int cada)
        {
            public int proximo;
        }

        internal static int Cuadros(float segundos) => (int)Math.Round(segundos / duracion);

        internal static List<T> Activos<T>() =>
            objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.OfType<T>()).ToList();

        public static void Cargar(string nivel)
        {
            objetos.Clear();
            invocaciones.Clear();
            pares.Clear();
            Application.loadedLevelName = nivel;
            niveles[nivel]();
        }

        public static void Esperar(float segundos)
        {
            for (int i = Cuadros(segundos); i > 0; i--)
                Cuadro();
        }

        // The left button pressed at a screen point for one frame.
        public static void Clic(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.presionado = true;
            Cuadro();
            Input.presionado = false;
        }

        static void Cuadro()
        {
            cuadro++;
            var activos = Activos<MonoBehaviour>();
            foreach (var b in activos.Where(b => !b.iniciado))
            {
                b.iniciado = true;
                b.Enviar("Start");
            }
            foreach (var b in activos)
                b.Enviar("Update");
            // Invokes go on while their object is inactive.
            foreach (var i in invocaciones.Where(i => i.proximo <= cuadro).ToList())
            {
                i.proximo += i.cada;
                i.metodo.Invoke(i.quien, null);
            }
            Disparadores();
            if (pendiente != null)
            {
                var nivel = pendiente;
                pendiente = null;
                Cargar(nivel);
            }
        }

        static void Disparadores()
        {
            var cajas = Activos<Collider>();
            var ahora = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cajas.Count; i++)
                for (int j = i + 1; j < cajas.Count; j++)
                    if (Tocan(cajas[i], cajas[j]))
                    {
                        ahora.Add((cajas[i], cajas[j]));
                        // Any two overlapping active boxes trigger here, unlike Unity, which also
                        // needs a trigger collider and a Rigidbody on one side.
                        Avisar(cajas[i], cajas[j], pares.Contains((cajas[i], cajas[j])) ? "OnTriggerStay" : "OnTriggerEnter");
                    }
            foreach (var (a, b) in pares.Where(p => !ahora.Contains(p) && cajas.Contains(p.Item1) && cajas.Contains(p.Item2)))
                Avisar(a, b, "OnTriggerExit");
            pares = ahora;
        }

        static bool Tocan(Collider a, Collider b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y
                && Math.Abs(p.z - q.z) * 2 < a.size.z + b.size.z;
        }

        // Each side's behaviours get the other's collider.
        static void Avisar(Collider a, Collider b, string mensaje)
        {
            foreach (var m in a.gameObject.componentes.OfType<MonoBehaviour>())
                m.Enviar(mensaje, b);
            foreach (var m in b.gameObject.componentes.OfType<MonoBehaviour>())
                m.Enviar(mensaje, a);
        }
    }
}
