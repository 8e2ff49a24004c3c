namespace IO.src;

#pragma warning disable IDE0059 // Unnecessary value assignment
#pragma warning disable IDE0051 // Remove unused private members
#pragma warning disable IDE1006  // Benennungsstile
#pragma warning disable IDE0060  // Nicht verwendete Parameter entfernen
#pragma warning disable CA1806   // Do not ignore method results
#pragma warning disable IDE0044  // Schreibgeschützt hinzufügen
#pragma warning disable IDE0035  // Unreachable code detected
#pragma warning disable CS0162   // Unreachable code detected
#pragma warning disable CS0219
#pragma warning disable SA1404
#pragma warning disable SYSLIB0014

internal class TestCode
{
    public TestCode()
    {
    }
}
