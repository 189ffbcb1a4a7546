/*
 * Internal dialog states: Init 0, Disabled 1, Finished 2.
 */
namespace EvmeFen
{
    enum eDialogState
    {
        Init = 0,
        Disabled,
        Finished
    }
}
