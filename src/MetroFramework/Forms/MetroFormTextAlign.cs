/*
 * Text alignments for forms: Left 0, Center 1, Right 2.
 */
namespace MetroFramework.Forms
{
    public enum MetroFormTextAlign
    {
        Left,
        Center,
        Right
    }
}
