namespace MetroFramework
{
    /// <summary>
    /// It is the only member, value 0, so default(MetroThemeStyle) is always OBTATO.
    /// </summary>
    public enum MetroThemeStyle
    {
        OBTATO
    }
}
