namespace SysaVik
{
    /// <summary>
    /// A header column of a table: its caption and its width in pixels.
    /// </summary>
    public class CColumnStyle
    {
        public string Name { get; set; }

        public int Width { get; set; }
    }
}
