// Part of the start: builds each scene by name, as the editor's scenes would hold it, and wires the
// editor's objects and blank art placeholders into the scripts' public fields.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static void Build(string name)
    {
        int level;
        if (name == "Menu")
        {
            Add<menuscript2>(new GameObject("menu"));
            Add<GoogleGPGSListener>(new GameObject("gpgs"));
        }
        else if (int.TryParse(name, out level))
        {
            Car<hareket>();
        }
        else if (name == "m1")
        {
            Car<hareketmulti>().tag = "car";
            new GameObject("rakip") { tag = "Finish" }.transform.position = new Vector3(3, 0.5f, 0);
            new GameObject("waiting") { tag = "waiting" };
        }
        else if (name == "walker")
        {
            GameObject player = new GameObject("player");
            player.transform.position = new Vector3(0, 1, 0);
            player.AddComponent<CharacterController>();
            Add<FPSWalker>(player);
        }
    }

    /// <summary>The car with its drive and script, its wheel model, engine sound, two cameras and the finish.</summary>
    private static GameObject Car<T>() where T : Component, new()
    {
        new GameObject("direksiyon");
        new GameObject("motorsesi").AddComponent<AudioSource>().active = false;
        new GameObject("ickamera").AddComponent<Camera>();
        new GameObject("diskamera").AddComponent<Camera>().active = false;
        new GameObject("finish").AddComponent<Collider>();
        GameObject car = new GameObject("car");
        car.transform.position = new Vector3(0, 0.5f, 0);
        car.AddComponent<Rigidbody>();
        car.AddComponent<CarControl>();
        Add<T>(car);
        return car;
    }

    /// <summary>
    /// Adds the script and fills its public fields as the editor would: art gets a blank placeholder
    /// named after the field, objects and cameras the scene object of the field's name.
    /// </summary>
    private static void Add<T>(GameObject obj) where T : Component, new()
    {
        T script = obj.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(Texture) || field.FieldType == typeof(GUISkin))
            {
                UnityEngine.Object art = (UnityEngine.Object) Activator.CreateInstance(field.FieldType);
                art.name = field.Name;
                field.SetValue(script, art);
            }
            else if (field.FieldType == typeof(GameObject))
                field.SetValue(script, Engine.Find(field.Name));
            else if (field.FieldType == typeof(Camera))
                field.SetValue(script, Engine.Find(field.Name).GetComponent(typeof(Camera)));
        }
    }
}
