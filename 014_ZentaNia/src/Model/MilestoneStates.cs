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
        NotPerfromed,
        // The names 009 reads for the same states.
        PerfromedInTime = PerformedInTime, Ok = PerformedInTime, Done = PerformedInTime,
        PerformedAfteDueDate = PerformedAfterDueDate, BehindSchedule = PerformedAfterDueDate, OverDone = PerformedAfterDueDate,
        Future = EstablishedOnFutureDate, Problems = ProblemImpracticable, Missed = NotPerfromed
    }
}
