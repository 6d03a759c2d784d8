namespace dbAnalyst
{
    // The state of a structure comparison
    public enum CompareStatusEnum
    {
        Executing,
        Succeeded,
        Error,
        Canceled
    }
}
