// Stand-in for Unity (the engine can't be had here): the scripts' base class, input and levels.
// Motor sends Start, Update and OnTriggerEnter/Stay/Exit by name, as Unity does.
using System;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool iniciado;

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Motor.invocaciones.Add(new Motor.Invocacion(this, GetType().GetMethod(methodName), Math.Max(1, Motor.Cuadros(repeatRate))) { proximo = Motor.cuadro + Motor.Cuadros(time) });

        public static void print(object message) => Console.WriteLine(message);

        /// <summary>
        /// Finds only public methods, while Unity also calls private Start, Update and trigger
        /// methods.
        /// </summary>
        internal void Enviar(string mensaje, params object[] argumentos) =>
            GetType().GetMethod(mensaje, Array.ConvertAll(argumentos, a => a.GetType()))?.Invoke(this, argumentos);
    }

    public static class Input
    {
        internal static bool presionado;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButton(int button) => button == 0 && presionado;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        // Loads at the end of the current frame.
        public static void LoadLevel(string name) => Motor.pendiente = name;
    }
}
