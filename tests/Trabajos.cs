// One test a job of the game, through example/'s levels and the stand-in's frames and clicks,
// then the rules the jobs rest on. Times are counted from the frame that nivel loads.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Parallel runs are switched off for the assembly because Motor, Input and Application keep their
/// state in static fields that every test shares.
/// </summary>
public class Trabajos
{
    readonly StringWriter salida = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with output captured and
    /// Inicio freshly loaded. Motor.cuadro is not reset, so tests only wait relative times.
    /// </summary>
    public Trabajos()
    {
        Console.SetOut(salida);
        Programa.Niveles();
        Motor.Cargar("Inicio");
    }

    /// <summary>
    /// Finds the first object with that name in the current level; Find gives null when there is
    /// none, and Posicion then throws.
    /// </summary>
    static GameObject Objeto(string nombre) => Motor.objetos.Find(o => o.name == nombre);
    static Vector3 Posicion(string nombre) => Objeto(nombre).transform.position;

    /// <summary>
    /// A click at screen (0, 0) in Inicio asks for nivel, which loads at the end of that same
    /// frame.
    /// </summary>
    static void Nivel() => Motor.Clic(0, 0);

    // The ant dodges the three enemies in the top lane; the second part is on at 21.1 s.
    static void SegundaParte()
    {
        Nivel();
        // 17 s, plus the click's 0.01 s frame, plus 4.1 s adds up to 21.11 s after nivel loads.
        Motor.Esperar(17);
        Motor.Clic(-8, 3);
        Motor.Esperar(4.1f);
    }

    /// <summary>
    /// Passes for values within 0.15 of esperado, in either direction.
    /// </summary>
    static void Cerca(float esperado, float valor) => Assert.InRange(valor, esperado - 0.15f, esperado + 0.15f);

    [Fact]
    public void UnClicEnInicioCargaNivel()
    {
        Nivel();
        Assert.Equal("nivel", Application.loadedLevelName);
    }

    [Fact]
    public void LasImagenesDelTituloSeTurnan()
    {
        // 1.02 s is 102 frames; after that there is one check every 5 frames.
        Motor.Esperar(1.02f);
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(i % 2 == 0, Objeto("imagen2").activeSelf);
            Assert.Equal(i % 2 == 1, Objeto("imagen1").activeSelf);
            Motor.Esperar(0.05f);
        }
    }

    [Fact]
    public void LaHormigaCambiaDeCarril()
    {
        Nivel();
        // Screen (-8, 3) hits the pos2 marker of the top lane.
        Motor.Clic(-8, 3);
        Motor.Esperar(1.5f);
        Assert.Contains("posicion 2", salida.ToString());
        Cerca(3, Posicion("hormiga").y);
    }

    [Fact]
    public void LosEnemigosCruzanSuCarrilYVuelven()
    {
        Nivel();
        Motor.Esperar(7);
        Assert.True(Objeto("enemigo2").activeSelf);
        Cerca(-7.8f, Posicion("enemigo2").x);
        Motor.Esperar(5.5f);
        Assert.False(Objeto("enemigo2").activeSelf);
        // Checked exactly, not with Cerca: once hidden, enemigo2 must sit at its inicial point, x
        // -12.
        Assert.Equal(-12, Posicion("enemigo2").x);
        Cerca(5.8f, Posicion("enemigo3").x);
        Motor.Clic(-8, 3);
        Motor.Esperar(4.5f);
        Cerca(7.6f, Posicion("enemigo1").x);
        Motor.Esperar(6);
        Assert.True(Objeto("enemigo2").activeSelf);
        Assert.True(Posicion("enemigo2").x > -12);
    }

    // Left in the middle lane, or moved to the top one (the middle button's click moves nothing).
    [Theory]
    [InlineData(0, 18.6f)]
    [InlineData(3, 8.6f)]
    public void UnEnemigoAtrapaALaHormiga(float carril, float antes)
    {
        Nivel();
        Motor.Clic(-8, carril);
        Motor.Esperar(antes);
        Assert.Equal("nivel", Application.loadedLevelName);
        // The catch must come within the 20 frames after antes: the level is still nivel at antes
        // and perder 0.2 s later.
        Motor.Esperar(0.2f);
        Assert.Equal("perder", Application.loadedLevelName);
    }

    [Fact]
    public void A21SegundosLlegaLaSegundaParte()
    {
        SegundaParte();
        Assert.False(Objeto("camara1").activeSelf);
        Assert.False(Objeto("hormiga").activeInHierarchy);
        Assert.True(Objeto("camara2").activeSelf);
        Assert.True(Objeto("hormiga2").activeInHierarchy);
        Assert.Equal("nivel", Application.loadedLevelName);
    }

    [Fact]
    public void LaSegundaHormigaCambiaDeColumna()
    {
        SegundaParte();
        // Each tuple gives screen x, expected world x and column: screen -2 plus camara2's 50 is
        // world 48, the box of pos15.
        foreach (var (clic, x, columna) in new[] { (-2, 48, 15), (2, 52, 16), (6, 56, 17), (-6, 44, 14) })
        {
            Motor.Clic(clic, -7);
            Motor.Esperar(1.5f);
            Assert.Contains("posicion " + columna, salida.ToString());
            Cerca(x, Posicion("hormiga2").x);
        }
    }

    [Fact]
    public void LasGotasCaen()
    {
        SegundaParte();
        Motor.Clic(-2, -7);
        Motor.Esperar(10);
        Assert.False(Objeto("gota2").activeSelf);
        Assert.Equal(6, Posicion("gota2").y);
        Assert.Equal("nivel", Application.loadedLevelName);
        Motor.Esperar(7);
        Assert.Equal("perder", Application.loadedLevelName);
    }

    [Fact]
    public void UnClicEnPerderVuelveAInicio()
    {
        Nivel();
        // With no lane chosen the ant stays in the middle lane, so by 18.8 s perder is loaded and
        // the click there returns to Inicio.
        Motor.Esperar(18.8f);
        Motor.Clic(0, 0);
        Assert.Equal("Inicio", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(3, -3)]
    [InlineData(-3, 3)]
    public void LaHormigaVuelveAlCarrilDelMedio(float primero, float segundo)
    {
        Nivel();
        Motor.Clic(-8, primero);
        Motor.Esperar(1.5f);
        Motor.Clic(-8, segundo);
        Motor.Esperar(1);
        Motor.Clic(-8, 0);
        Motor.Esperar(1);
        Cerca(0, Posicion("hormiga").y);
    }

    // Each column is reached after another on the far side, as a player would click.
    [Theory]
    [InlineData(6, -6, -2, 48)]
    [InlineData(6, -6, 2, 52)]
    [InlineData(6, -2, 2, 52)]
    [InlineData(-6, 6, 2, 52)]
    [InlineData(-2, 6, 2, 52)]
    public void LaSegundaHormigaLlegaALaColumna(float primero, float segundo, float tercero, float x)
    {
        SegundaParte();
        foreach (var clic in new[] { primero, segundo, tercero })
        {
            // Each click is followed by 2 s of frames before the next one.
            Motor.Clic(clic, -7);
            Motor.Esperar(2);
        }
        Cerca(x, Posicion("hormiga2").x);
    }

    [Fact]
    public void UnClicEnNadaNoMueveNada()
    {
        Nivel();
        // Screen (0, 5) through camara1 is world (0, 5), outside every active box: the ant's box
        // spans y -0.5 to 0.5, and the markers sit at x -8.
        Motor.Clic(0, 5);
        Motor.Esperar(1.5f);
        Assert.DoesNotContain("posicion", salida.ToString());
        // Exact equality: the ant must not have moved from y 0 at all.
        Assert.Equal(0, Posicion("hormiga").y);
    }
}
