/*
 * Tints several particle systems with one material's color, once, when the component starts. Five
 * systems get the color as their start color. Four others get color over lifetime enabled, with a
 * gradient that keeps the color fixed while alpha fades out. Later changes to the material's color
 * are not picked up.
 */
using UnityEngine;

public class ChangeParticleColor : MonoBehaviour
{
    private void Start()
    {
        // The start color is applied as particles are emitted, so only particles emitted after
        // this point take the material's color.
        this.pss1.startColor = this.mat.color;
        this.pss2.startColor = this.mat.color;
        this.pss3.startColor = this.mat.color;
        this.pss4.startColor = this.mat.color;
        this.pss5.startColor = this.mat.color;
        // The module is a struct, but it passes writes through to its particle system, so setting
        // enabled and color on these locals changes the systems themselves.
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
        // Both color keys hold the same color, so only alpha varies over a particle's life: 1 at
        // birth, 0.5 halfway, 0 at death.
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
        // Color over lifetime multiplies each particle's own color, so these systems show their
        // start color times the material's color.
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

    public ParticleSystem pss1;

    public ParticleSystem pss2;

    public ParticleSystem pss3;

    public ParticleSystem pss4;

    public ParticleSystem pss5;

    public Material mat;
}
