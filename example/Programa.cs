// The start: does the host's part that Unity would. Builds the levels as their scenes would hold them,
// loads Inicio, then reads `clic X Y` and `espera S` a line at a time and prints what is active.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Programa
{
    public static void Main()
    {
        // Levels must be registered before the first load, because Cargar looks the name up in
        // Motor.niveles and runs its builder; a name that is not registered throws.
        Niveles();
        Motor.Cargar("Inicio");
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            var p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float x = 0, y = 0;
            // Both numbers must parse. With exactly two words only p[1] is parsed and y stays 0,
            // so `espera 2` sets x to 2, while `clic 3` passes the parse but fails the word count
            // below.
            bool numeros = p.Length > 1 && Numero(p[1], out x) && (p.Length == 2 || Numero(p[2], out y));
            if (numeros && p[0] == "clic" && p.Length == 3)
                Motor.Clic(x, y);
            else if (numeros && p[0] == "espera" && p.Length == 2)
                Motor.Esperar(x);
            else
            {
                // Any other line, a blank one included, runs no frame and prints no state.
                Console.WriteLine("clic X Y | espera S");
                continue;
            }
            // Motor.tiempo counts frames since the program began and is not reset when a level
            // loads, so `espera 1.5` at start prints 1.50.
            Console.WriteLine(Motor.tiempo.ToString("F2", CultureInfo.InvariantCulture) + " " + Application.loadedLevelName + ": " + string.Join(", ",
                Motor.objetos.Where(o => o.activeInHierarchy).Select(o => FormattableString.Invariant($"{o.name} {o.transform.position.x:0.#} {o.transform.position.y:0.#}"))));
        }
    }

    /// <summary>
    /// Float style with the invariant culture accepts `1.5` under any system locale; `1,5` fails,
    /// and the line falls through to the help text.
    /// </summary>
    static bool Numero(string texto, out float numero) => float.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out numero);

    public static void Niveles()
    {
        // Each builder runs on every load of its level, after Cargar has cleared Motor.objetos, so
        // a reload gets new objects in their first state.
        Motor.niveles["Inicio"] = () =>
        {
            Objeto("inicio").AddComponent<Inicio>();
            var titulo = Objeto("titulo").AddComponent<Animacion>();
            titulo.imagen1 = Objeto("imagen1");
            titulo.imagen2 = Objeto("imagen2");
            // Only imagen1 is shown at first.
            titulo.imagen2.SetActive(false);
        };
        Motor.niveles["perder"] = () => Objeto("reiniciar").AddComponent<Reiniciar>();
        Motor.niveles["nivel"] = () =>
        {
            var juego = Objeto("juego").AddComponent<proximonivel>();
            // The camera stands at z -10, so rays cast from it along +z reach the boxes at z 0.
            juego.camara1 = Objeto("camara1", 0, 0, z: -10);
            juego.camara1.AddComponent<Camera>();
            var hormiga = Objeto("hormiga", 0, 0, juego.camara1, caja: 1);
            var seleccion = hormiga.AddComponent<seleccion>();
            seleccion.hormiga1 = hormiga;
            seleccion.posiciones = new[] { new Vector3(0, 3, 0), new Vector3(0, 0, 0), new Vector3(0, -3, 0) };
            seleccion.transicion = new bool[5];
            // Lane markers sit at x -8 with 2x2 boxes, each tagged with its own name. A click at
            // screen (-8, 3) through camara1 at the origin hits pos2's box, which spans y 2 to 4.
            foreach (var (nombre, y) in new[] { ("pos2", 3), ("pos5", 0), ("pos8", -3) })
                Objeto(nombre, -8, y, juego.camara1, nombre, 2);
            var enemigos = Objeto("enemigos", 0, 0, juego.camara1).AddComponent<enemigogeneral>();
            enemigos.inicial = new[] { new Vector3(12, 0, 0), new Vector3(-12, 3, 0), new Vector3(12, -3, 0) };
            enemigos.final1 = new[] { new Vector3(-12, 0, 0), new Vector3(12, 3, 0), new Vector3(-12, -3, 0) };
            enemigos.obj = new GameObject[3];
            enemigos.turnos = new bool[3];
            for (int i = 0; i < 3; i++)
            {
                // Enemies take the tag enemigo and start hidden at their inicial points, so
                // enemigo2 waits at (-12, 3) in the top lane.
                enemigos.obj[i] = Objeto("enemigo" + (i + 1), enemigos.inicial[i].x, enemigos.inicial[i].y, juego.camara1, "enemigo", 1);
                enemigos.obj[i].SetActive(false);
            }

            // At x 50, camara2 turns a click at screen (-2, -7) into world (48, -7), which is
            // pos15's column. It starts inactive, so Camera.main is camara1 until camara2 is
            // switched on.
            juego.camara2 = Objeto("camara2", 50, 0, z: -10);
            juego.camara2.AddComponent<Camera>();
            juego.camara2.SetActive(false);
            juego.nivel2 = Objeto("nivel2");
            juego.nivel2.SetActive(false);
            // Because it is under nivel2, hormiga2 is inactive in the hierarchy and gets no Start,
            // Update or trigger until nivel2 is switched on. It starts at x 52, the third column.
            var hormiga2 = Objeto("hormiga2", 52, -3, juego.nivel2, caja: 1);
            var seleccion2 = hormiga2.AddComponent<seleccion2>();
            seleccion2.hormiga1 = hormiga2;
            seleccion2.posiciones = new Vector3[4];
            seleccion2.transicion = new bool[7];
            var gotas = hormiga2.AddComponent<gotadeagua>();
            gotas.inicial = new Vector3[4];
            gotas.final1 = new Vector3[4];
            gotas.obj = new GameObject[4];
            gotas.turnos = new bool[4];
            for (int i = 0; i < 4; i++)
            {
                // Columns are at x 44, 48, 52 and 56 for i 0 to 3. Each has a drop that goes from
                // y 6 to -5 and a marker, pos14 to pos17, below it at y -7.
                float x = 44 + 4 * i;
                seleccion2.posiciones[i] = new Vector3(x, -3, 0);
                gotas.inicial[i] = new Vector3(x, 6, 0);
                gotas.final1[i] = new Vector3(x, -5, 0);
                gotas.obj[i] = Objeto("gota" + (i + 1), x, 6, juego.nivel2, "gota" + (i + 1), 1);
                gotas.obj[i].SetActive(false);
                Objeto("pos" + (14 + i), x, -7, juego.nivel2, "pos" + (14 + i), 2);
            }
        };
    }

    // An object at (x, y, z) under padre, with a box collider of caja x caja x 1 where caja is given.
    static GameObject Objeto(string nombre, float x = 0, float y = 0, GameObject padre = null, string tag = null, float caja = 0, float z = 0)
    {
        // With no tag given, tag stays null.
        var objeto = new GameObject(nombre) { tag = tag };
        objeto.transform.position = new Vector3(x, y, z);
        // Positions here are world positions; the parent only decides whether the object is active
        // in the hierarchy.
        objeto.transform.parent = padre?.transform;
        // Without caja there is no collider, so rays and triggers pass the object by.
        if (caja > 0)
            objeto.AddComponent<Collider>().size = new Vector3(caja, caja, 1);
        return objeto;
    }
}
