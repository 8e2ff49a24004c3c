namespace ACL
{
    /// <summary>
    /// The framework's name for a log level. It carries a <see cref="BRARETIA.IO.Log.AuditLevels"/>
    /// and converts to and from it, so the logger takes either.
    /// </summary>
    public sealed class AuditLevels
    {
        public BRARETIA.IO.Log.AuditLevels Value { get; }

        private AuditLevels(BRARETIA.IO.Log.AuditLevels value)
        {
            Value = value;
        }

        public static implicit operator AuditLevels(BRARETIA.IO.Log.AuditLevels value) => value is null ? null : new AuditLevels(value);

        public static implicit operator BRARETIA.IO.Log.AuditLevels(AuditLevels value) => value?.Value;

        /// <summary>The level number, so a level compares with either kind of level.</summary>
        public static implicit operator int(AuditLevels value) => value.Value;

        public override string ToString() => Value?.ToString();
    }
}
