namespace dbAnalyst
{
    // The kinds of database that can be compared
    public enum DatabaseTypeEnum
    {
        Unknown,
        SQLServer,
        Snowflake
    }
}
