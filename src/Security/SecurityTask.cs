namespace Security
{
    /// <summary>
    /// The reporting tasks a configuration performs; a task's value is its place among the
    /// configurations of its folder.
    /// </summary>
    public enum SecurityTask
    {
        EVENTREPORT = 0,
        COMPUTERSTARTSTOP = 2
    }
}
