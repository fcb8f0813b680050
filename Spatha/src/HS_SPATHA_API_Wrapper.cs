namespace HS_SPATHA_API_Wrapper
{
    /// <summary>Effect numbers of the lighting packet (byte 1 of a zone's lighting info, byte 2 of command 0x20).</summary>
    public enum LIGHTING_EFFECT
    {
        LOGO_LIGHT_EFFECT_STATIC = 0,
        LOGO_LIGHT_EFFECT_BREATHING = 1,
        LOGO_LIGHT_EFFECT_COLOR_CYCLE = 2,
        LOGO_LIGHT_EFFECT_RANDOM = 3,
        LOGO_LIGHT_EFFECT_REACTIVE = 4,
        LOGO_LIGHT_EFFECT_POWER = 5,
        LOGO_LIGHT_EFFECT_AUTO_SWITCH_LIGHT_SETTING_2 = 6
    }

    /// <summary>Brightness steps of bytes 4 (wired) and 5 (wireless) of the lighting packet.</summary>
    public enum LIGHTING_BRIGHTNESS
    {
        LIGHTING_BRIGHTNESS_0 = 0,
        LIGHTING_BRIGHTNESS_25 = 1,
        LIGHTING_BRIGHTNESS_50 = 2,
        LIGHTING_BRIGHTNESS_75 = 3,
        LIGHTING_BRIGHTNESS_100 = 4
    }
}
