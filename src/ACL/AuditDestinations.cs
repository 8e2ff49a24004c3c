namespace ACL
{
    /// <summary>
    /// The framework's name for a log destination. It carries a
    /// <see cref="BRARETIA.IO.Log.AuditDestinations"/> and converts to and from it.
    /// </summary>
    public sealed class AuditDestinations
    {
        public BRARETIA.IO.Log.AuditDestinations Value { get; }

        private AuditDestinations(BRARETIA.IO.Log.AuditDestinations value)
        {
            Value = value;
        }

        public static implicit operator AuditDestinations(BRARETIA.IO.Log.AuditDestinations value) => value is null ? null : new AuditDestinations(value);

        public static implicit operator BRARETIA.IO.Log.AuditDestinations(AuditDestinations value) => value?.Value;

        public override string ToString() => Value?.ToString();
    }
}
