namespace ZentaNia.Model
{
    /// <summary>
    /// PerformedInTime is 0, the default value.
    /// </summary>
    public enum MilestoneStates
    {
        PerformedInTime = 0,
        PerformedAfterDueDate,
        EstablishedOnFutureDate,
        ProblemImpracticable,
        NotPerfromed
    }
}
