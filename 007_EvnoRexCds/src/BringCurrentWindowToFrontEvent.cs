namespace EvnoRex.Cds
{
    /// <summary>
    /// used to raise the current window to focus (@see Behavior interface)
    /// </summary>
    public delegate void BringCurrentWindowToFrontEvent();
}
