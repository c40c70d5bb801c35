/*
 * Named integer settings for anti-aliasing, bloom blending and HDR bloom, bokeh and depth of
 * field, edge detection, lens flare style, and a character movement state. Each enum is
 * Serializable, so Unity can store a chosen value in an inspector field.
 */
using System;

[Serializable]
public enum AAMode : int
{
    FXAA2 = 0,
    FXAA3Console = 1,
    FXAA1PresetA = 2,
    FXAA1PresetB = 3,
    NFAA = 4,
    SSAA = 5,
    DLAA = 6,
}

[Serializable]
public enum BloomScreenBlendMode : int
{
    Screen = 0,
    Add = 1,
}

[Serializable]
public enum BokehDestination : int
{
    /// <summary>
    /// Values start at 1, so a field left at default(BokehDestination), which is 0, holds no named
    /// member. BackgroundAndForeground is 3, the bitwise OR of the other two.
    /// </summary>
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3,
}

[Serializable]
public enum CharacterState : int
{
    Idle = 0,
    Walking = 1,
    Trotting = 2,
    Running = 3,
    Jumping = 4,
}

[Serializable]
public enum ColorCorrectionMode : int
{
    Simple = 0,
    Advanced = 1,
}

[Serializable]
public enum Dof34QualitySetting : int
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2,
}

[Serializable]
public enum DofBlurriness : int
{
    Low = 1,
    High = 2,
    VeryHigh = 4,
}

[Serializable]
public enum DofResolution : int
{
    High = 2,
    Medium = 3,
    Low = 4,
}

[Serializable]
public enum EdgeDetectMode : int
{
    TriangleDepthNormals = 0,
    RobertsCrossDepthNormals = 1,
    SobelDepth = 2,
    SobelDepthThin = 3,
    TriangleLuminance = 4,
}

[Serializable]
public enum HDRBloomMode : int
{
    Auto = 0,
    On = 1,
    Off = 2,
}

[Serializable]
public enum LensflareStyle34 : int
{
    Ghosting = 0,
    Anamorphic = 1,
    Combined = 2,
}
