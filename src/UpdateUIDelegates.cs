namespace dbAnalyst
{
    // Update the UI during a long comparison
    public delegate void UpdateUIStatisticsDelegate();
    /// <summary>
    /// Takes the status text to show; the statistics delegate takes no arguments and the handler
    /// reads its data itself.
    /// </summary>
    public delegate void UpdateUIStatusDelegate(string status);
}
