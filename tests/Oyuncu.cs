using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a new player at the menu, as the start builds and loads it, with what the engine
/// prints kept in cikti.
/// </summary>
public abstract class Oyuncu
{
    static Oyuncu()
    {
        Sahneler.Kur();
    }

    protected readonly StringWriter cikti = new StringWriter();

    protected Oyuncu()
    {
        Console.SetOut(cikti);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        Engine.Load("Menu");
    }

    protected static void Oyna(params string[] satirlar)
    {
        foreach (string satir in satirlar)
        {
            Program.Komut(satir);
        }
    }

    protected static T Bul<T>() => Engine.Objects.SelectMany(g => g.GetComponents<T>()).First();

    protected static int Say<T>() => Engine.Objects.Count(g => g.GetComponent<T>() != null);
}
