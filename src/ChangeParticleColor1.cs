/*
 * Applies one material's color to four particle systems once, when the component starts. Each
 * system gets color over lifetime enabled, with a gradient that holds that color while alpha fades
 * from opaque at birth to transparent at death. Unlike ChangeParticleColor, it sets no start
 * color, so each system's start color stays as configured and is multiplied by the gradient.
 */
using UnityEngine;

public class ChangeParticleColor1 : MonoBehaviour
{
    private void Start()
    {
        // Each module struct passes its writes through to its particle system, so enabling and
        // assigning color on these locals takes effect without writing them back.
        ParticleSystem.ColorOverLifetimeModule colorOverLifetime = this.ps.colorOverLifetime;
        ParticleSystem.ColorOverLifetimeModule colorOverLifetime1 = this.ps1.colorOverLifetime;
        ParticleSystem.ColorOverLifetimeModule colorOverLifetime2 = this.ps2.colorOverLifetime;
        ParticleSystem.ColorOverLifetimeModule colorOverLifetime3 = this.ps3.colorOverLifetime;
        colorOverLifetime.enabled = true;
        colorOverLifetime1.enabled = true;
        colorOverLifetime2.enabled = true;
        colorOverLifetime3.enabled = true;
        Gradient gradient = new Gradient();
        Gradient gradient1 = new Gradient();
        Gradient gradient2 = new Gradient();
        Gradient gradient3 = new Gradient();
        // Equal color keys at times 0 and 1 keep the tint constant. The alpha keys fade linearly:
        // a particle at a quarter of its lifetime has alpha 0.75.
        gradient.SetKeys(new GradientColorKey[]
        {
            new GradientColorKey(this.mat.color, 0f),
            new GradientColorKey(this.mat.color, 1f)
        }, new GradientAlphaKey[]
        {
            new GradientAlphaKey(1f, 0f),
            new GradientAlphaKey(0f, 1f)
        });
        gradient1.SetKeys(new GradientColorKey[]
        {
            new GradientColorKey(this.mat.color, 0f),
            new GradientColorKey(this.mat.color, 1f)
        }, new GradientAlphaKey[]
        {
            new GradientAlphaKey(1f, 0f),
            new GradientAlphaKey(0f, 1f)
        });
        gradient2.SetKeys(new GradientColorKey[]
        {
            new GradientColorKey(this.mat.color, 0f),
            new GradientColorKey(this.mat.color, 1f)
        }, new GradientAlphaKey[]
        {
            new GradientAlphaKey(1f, 0f),
            new GradientAlphaKey(0f, 1f)
        });
        gradient3.SetKeys(new GradientColorKey[]
        {
            new GradientColorKey(this.mat.color, 0f),
            new GradientColorKey(this.mat.color, 1f)
        }, new GradientAlphaKey[]
        {
            new GradientAlphaKey(1f, 0f),
            new GradientAlphaKey(0f, 1f)
        });
        // The Gradient converts implicitly to the module's color type. A single gradient serves
        // every particle, with no random range between two gradients.
        colorOverLifetime.color = gradient;
        colorOverLifetime1.color = gradient1;
        colorOverLifetime2.color = gradient2;
        colorOverLifetime3.color = gradient3;
    }

    private void Update()
    {
    }

    public ParticleSystem ps;

    public ParticleSystem ps1;

    public ParticleSystem ps2;

    public ParticleSystem ps3;

    public Material mat;
}
