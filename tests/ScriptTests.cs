using System;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    private static readonly Color Blue = new Color(0.1f, 0.2f, 0.9f, 1f);

    private static readonly Color White = new Color(1f, 1f, 1f, 1f);

    private static readonly Material Mat = new Material { color = Blue };

    /// <summary>
    /// Starting white lets a test tell a system Start tinted (Blue) from one it never touched.
    /// </summary>
    private static ParticleSystem NewSystem() => new ParticleSystem { startColor = White };

    private static ChangeParticleColor NewChangeParticleColor() => new ChangeParticleColor
    {
        ps = NewSystem(), ps1 = NewSystem(), ps2 = NewSystem(), ps3 = NewSystem(),
        pss1 = NewSystem(), pss2 = NewSystem(), pss3 = NewSystem(), pss4 = NewSystem(), pss5 = NewSystem(),
        mat = Mat
    };

    /// <summary>
    /// Expects a two-key gradient: blue at times 0 and 1, alpha falling from 1 to 0, and the module
    /// enabled.
    /// </summary>
    private static void AssertFadingGradients(params ParticleSystem[] systems)
    {
        foreach (ParticleSystem system in systems)
        {
            // colorOverLifetime builds a new handle on each read, but it reads the system's own
            // fields, so this sees what Start set.
            Gradient gradient = system.colorOverLifetime.color;
            Assert.Equal(new[] { new GradientColorKey(Blue, 0f), new GradientColorKey(Blue, 1f) }, gradient.colorKeys);
            Assert.Equal(new[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(0f, 1f) }, gradient.alphaKeys);
            Assert.True(system.colorOverLifetime.enabled);
        }
    }

    [Fact]
    public void ChangeParticleColor_TintsStartColoursAndSetsFadingGradients()
    {
        ChangeParticleColor script = NewChangeParticleColor();
        script.SendMessage("Start");
        Assert.All(new[] { script.pss1, script.pss2, script.pss3, script.pss4, script.pss5 },
            system => Assert.Equal(Blue, system.startColor));
        AssertFadingGradients(script.ps, script.ps1, script.ps2, script.ps3);
    }

    [Fact]
    public void ChangeParticleColor_UnassignedField_ThrowsAndSkipsLaterSteps()
    {
        ChangeParticleColor script = NewChangeParticleColor();
        // With pss3 null, Start is expected to throw after tinting pss1 and pss2, leaving pss4,
        // pss5 and every gradient untouched.
        script.pss3 = null;
        Assert.Throws<NullReferenceException>(() => script.SendMessage("Start"));
        Assert.Equal(Blue, script.pss1.startColor);
        Assert.Equal(Blue, script.pss2.startColor);
        Assert.Equal(White, script.pss4.startColor);
        Assert.Equal(White, script.pss5.startColor);
        Assert.False(script.ps.colorOverLifetime.enabled);
        Assert.All(new[] { script.ps, script.ps1, script.ps2, script.ps3 },
            system => Assert.Null(system.colorOverLifetime.color));
    }

    [Fact]
    public void ChangeParticleColor1_SetsFadingGradientsAndKeepsStartColours()
    {
        ChangeParticleColor1 script = new ChangeParticleColor1
        {
            ps = NewSystem(), ps1 = NewSystem(), ps2 = NewSystem(), ps3 = NewSystem(), mat = Mat
        };
        // ChangeParticleColor1 has no pss fields, so its systems should keep their white start
        // colour.
        script.SendMessage("Start");
        AssertFadingGradients(script.ps, script.ps1, script.ps2, script.ps3);
        Assert.All(new[] { script.ps, script.ps1, script.ps2, script.ps3 },
            system => Assert.Equal(White, system.startColor));
    }
}
