namespace ObtaTia.WinReporterLibrary
{
    /// <summary>
    /// The events that the program writes to the event log; the value is the event id.
    /// </summary>
    public enum EventCode
    {
        PollingStarted = 1,
        PollingDone = 2,
        DomainException = 3
    }
}
