// Engine stand-in: a plain replacement for the few Unity engine types that the scripts in src/
// use, so that they build and run without the engine. It renders nothing and simulates no
// particles; it only holds the values that the scripts set.
using System.Reflection;

namespace UnityEngine
{
    public record struct Color(float r, float g, float b, float a);

    public record struct GradientColorKey(Color color, float time);

    public record struct GradientAlphaKey(float alpha, float time);

    public class Gradient
    {
        public GradientColorKey[] colorKeys { get; private set; }

        public GradientAlphaKey[] alphaKeys { get; private set; }

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            this.colorKeys = colorKeys;
            this.alphaKeys = alphaKeys;
        }
    }

    public class Material
    {
        public Color color { get; set; }
    }

    public class ParticleSystem
    {
        private bool colorOverLifetimeEnabled;

        private Gradient colorOverLifetimeColor;

        public Color startColor { get; set; }

        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule(this);

        /// <summary>A handle onto its particle system: what is set on a copy changes the system.</summary>
        public struct ColorOverLifetimeModule
        {
            private readonly ParticleSystem system;

            internal ColorOverLifetimeModule(ParticleSystem system)
            {
                this.system = system;
            }

            public bool enabled
            {
                get => this.system.colorOverLifetimeEnabled;
                set => this.system.colorOverLifetimeEnabled = value;
            }

            public Gradient color
            {
                get => this.system.colorOverLifetimeColor;
                set => this.system.colorOverLifetimeColor = value;
            }
        }
    }

    public class MonoBehaviour
    {
        /// <summary>Calls the method of that name, private ones included, as the engine does to
        /// start a script; an exception it throws reaches the caller unwrapped.</summary>
        public void SendMessage(string methodName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            this.GetType().GetMethod(methodName, flags)
                .Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
