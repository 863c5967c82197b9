using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;

public class PruebasPresentacion
{
    [Theory]
    [InlineData("Advertencia", "Dorrevio")]
    [InlineData("Dorrevio", "Intro")]
    public void LaPantallaSeDesvaneceVuelveYCargaLaSiguiente(string escena, string siguiente)
    {
        Cargar(escena);
        List<float> alfas = new List<float>();
        Assert.True(Hasta(() =>
        {
            alfas.AddRange(GUI.drawn.Select(d => d.color.a));
            return Engine.scene != escena;
        }, 30));
        Assert.Equal(siguiente, Engine.scene);
        // The first exact 0 splits the samples: more than 30 come before it and must never rise
        // (the fade out), after it some partial alpha must appear (the fade back), and the last
        // sample before the scene change must be exactly 1.
        int cero = alfas.IndexOf(0f);
        Assert.True(cero > 30);
        Assert.Equal(alfas.Take(cero).OrderByDescending(a => a), alfas.Take(cero));
        Assert.Contains(alfas.Skip(cero), a => a > 0f && a < 1f);
        Assert.Equal(1f, alfas.Last());
    }

    [Fact]
    public void LaIntroEnteraMuestraLasImagenesEnOrdenYLlevaAlMenu()
    {
        Cargar("Intro");
        Image[] imagenes = Object.FindObjectOfType<IntroScript>()._object;
        AudioSource sonido = De<AudioSource>("Intro");
        List<int> orden = new List<int>();
        bool sono = false;
        float fundido = 0f;
        Assert.True(Hasta(() =>
        {
            sono |= sonido.isPlaying && sonido.sounding.name == "Intro";
            // Image 1 is not tracked; each other index is noted on the first frame its alpha
            // reaches 1, so image 0 must come after 6 and before 7.
            foreach (int i in new[] { 0, 2, 3, 4, 5, 6, 7, 8 })
                if (imagenes[i].color.a >= 1f && !orden.Contains(i)) orden.Add(i);
            if (GUI.drawn.Count > 0) fundido = GUI.drawn[0].color.a;
            return Engine.scene == "#1";
        }, 120));
        Assert.Equal(new[] { 2, 3, 4, 5, 6, 0, 7, 8 }, orden);
        Assert.True(sono);
        Assert.Equal(1f, fundido);
    }

    [Fact]
    public void SaltarLaIntroLoMuestraTodoBajaElSonidoYLlevaAlMenu()
    {
        Cargar("Intro");
        Ordenes("wait 4", "click Saltar");
        Image[] imagenes = Object.FindObjectOfType<IntroScript>()._object;
        // Skipping at 4 seconds must show the first nine images at full alpha at once, lower the
        // sound within a second, and reach the menu within 4 more seconds.
        Assert.All(imagenes.Take(9), i => Assert.Equal(1f, i.color.a));
        AudioSource sonido = De<AudioSource>("Intro");
        float volumen = sonido.volume;
        Ordenes("wait 1");
        Assert.True(sonido.volume < volumen);
        Assert.True(Hasta(() => Engine.scene == "#1", 4));
    }
}
