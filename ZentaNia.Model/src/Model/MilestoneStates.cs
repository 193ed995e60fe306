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
        // Other names of the same states: the spellings the milestone flag and the tooltips use;
        // the flag's tooltip text is keyed "Milestone" + the state's name.
        PerfromedInTime = PerformedInTime,
        Ok = PerformedInTime,
        Done = PerformedInTime,
        PerformedAfteDueDate = PerformedAfterDueDate,
        BehindSchedule = PerformedAfterDueDate,
        OverDone = PerformedAfterDueDate,
        Future = EstablishedOnFutureDate,
        Problems = ProblemImpracticable,
        Missed = NotPerfromed
    }
}
