/*
 * Colour slot names, numbered from BackgroundColor (0) through WarningMsgBoxBackColor (7).
 */
namespace EvmeFen
{
    public enum EElementColors
    {
        BackgroundColor = 0,
        BorderColorSelected,
        BorderColorUnselected,
        DisabledColor,
        ErrorMsgBoxBackColor,
        InfoMsgBoxBackColor,
        SuccessMsgBoxBackColor,
        WarningMsgBoxBackColor
    }
}
