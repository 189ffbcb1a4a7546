namespace MetroFramework
{
    /// <summary>
    /// Default is 0. Adding a color before OBTATO shifts its value 15.
    /// </summary>
    public enum MetroColorStyle
    {
        Default,
        Black,
        White,
        Silver,
        Blue,
        Green,
        Lime,
        Teal,
        Orange,
        Brown,
        Pink,
        Magenta,
        Purple,
        Red,
        Yellow,
        OBTATO
    }
}
