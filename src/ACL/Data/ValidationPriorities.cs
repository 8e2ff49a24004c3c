namespace ACL.Data
{
    /// <summary>
    /// How serious a validation entry is. Fail without a priority records Normal.
    /// </summary>
    public enum ValidationPriorities
    {
        Low = 0,
        Normal = 1,
        High = 2,
    }
}
