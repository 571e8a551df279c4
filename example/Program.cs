// Does the engine's part for both scripts: creates the material (colour "r g b a" from the command
// line) and the particle systems, assigns the fields as a scene would, starts each script with
// SendMessage("Start") and prints what it did to each of its systems.
using System;
using System.Globalization;
using UnityEngine;

float[] rgba = args.Length == 0
    ? new[] { 1f, 0.5f, 0f, 1f }
    : Array.ConvertAll(args, arg => float.Parse(arg, CultureInfo.InvariantCulture));
Material mat = new Material { color = new Color(rgba[0], rgba[1], rgba[2], rgba[3]) };

ParticleSystem NewSystem() => new ParticleSystem { startColor = new Color(1f, 1f, 1f, 1f) };

MonoBehaviour[] scripts =
{
    new ChangeParticleColor
    {
        ps = NewSystem(), ps1 = NewSystem(), ps2 = NewSystem(), ps3 = NewSystem(),
        pss1 = NewSystem(), pss2 = NewSystem(), pss3 = NewSystem(), pss4 = NewSystem(), pss5 = NewSystem(),
        mat = mat
    },
    new ChangeParticleColor1 { ps = NewSystem(), ps1 = NewSystem(), ps2 = NewSystem(), ps3 = NewSystem(), mat = mat }
};

foreach (MonoBehaviour script in scripts)
{
    script.SendMessage("Start");
    Console.WriteLine($"{script.GetType().Name} with {mat.color}:");
    foreach (var field in script.GetType().GetFields())
    {
        if (field.GetValue(script) is ParticleSystem system)
        {
            ParticleSystem.ColorOverLifetimeModule module = system.colorOverLifetime;
            Console.WriteLine($"  {field.Name}: start {system.startColor}, colour over lifetime "
                + (module.enabled ? "enabled" : "disabled")
                + (module.color == null ? ", no gradient"
                    : $", colour keys {string.Join(", ", module.color.colorKeys)}, alpha keys {string.Join(", ", module.color.alphaKeys)}"));
        }
    }
}
