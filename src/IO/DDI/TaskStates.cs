namespace BRARETIA.IO.DDI;

/// <summary>
/// TaskStates und ihre Bedeutung.
/// </summary>
public class TaskStates : IEquatable<TaskStates>
{
    /// <summary>
    /// Name des Zustandes.
    /// </summary>
    public readonly string Name;

    /// <summary>
    /// Zustandscode.
    /// </summary>
    public readonly string Code;

    
    /// <summary>
    /// Zustandsbeschreibung.
    /// </summary>
    public readonly string Description;

    /// <summary>
    /// Name-> Statewert-Zuordnung.
    /// </summary>
    private static readonly Dictionary<string, TaskStates> _ByName = 
        new( StringComparer.OrdinalIgnoreCase );
    
    /// <summary>
    /// Code-> Statewert-Zuordnung.
    /// </summary>
    private static readonly Dictionary<string, TaskStates> _ByCode = 
        new( StringComparer.OrdinalIgnoreCase );

    /// <summary>
    /// Liste der TaskStates.
    /// </summary>
    public static IReadOnlyCollection<TaskStates> List => _ByName.Values;
    
    /// <summary>
    /// TaskStates, die erzeugt ist.
    /// </summary>
    public static readonly TaskStates Pending = new("Created", "created", "Erzeugt.");

    /// <summary>
    /// TaskStates, die gestartet ist.
    /// </summary>
    public static readonly TaskStates Started = new("Started", "started", "Gestartet und aktiv.");

    /// <summary>
    /// TaskStates, die gestoppt ist.
    /// </summary>
    public static readonly TaskStates Stopped = new("Stopped", "stopped", "Gestoppt und inaktiv.");

    /// <summary>
    /// TaskStates, die fehlgeschlagen ist.
    /// </summary>
    public static readonly TaskStates Failed = new("Failed", "failed", "Letzte Ausführung ist fehlgeschlagen.");

    /// <summary>
    /// TaskStates, die beendet ist.
    /// </summary>
    public static readonly TaskStates Finished = new("Finished", "finished", "Beendet.");

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="name">Name TaskZustands.</param>
    private TaskStates( string name, string code, string description )
    {
        // Registration happens in the constructor, so every static instance must be declared after
        // both dictionaries; otherwise they would still be null during static initialisation.
        Name = name;
        Code = code;
        Description = description;
        // A later instance with the same name or code silently replaces the earlier entry.
        _ByName[ name ] = this;
        _ByCode[ code ] = this;
    }

    /// <summary>
    /// Find TaskStates by name.
    /// </summary>
    public static TaskStates Get( string input )
    {
        // Null, empty or whitespace input yields null rather than a state.
        if ( string.IsNullOrWhiteSpace( input ) ) return null;
        // The misspelling "stoped" is accepted as an alias for the stopped state.
        if ( string.Equals( input, "stoped", StringComparison.OrdinalIgnoreCase ) )
        {
            input = "stopped";
        }
        // Names are checked before codes, so a value that is both a name and a code resolves by
        // name.
        if ( _ByName.TryGetValue( input, out var byName ) )
        {
            return byName;
        }
        if ( _ByCode.TryGetValue( input, out var byCode ) )
        {
            return byCode;
        }
        return null;
    }

    /// <summary>
    /// To string.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Equalilty.
    /// </summary>
    public bool Equals( TaskStates other )
    {
        if ( other == null ) return false;
        if ( ReferenceEquals( this, other ) ) return true;
        // Equality is by name, ignoring case, matching the case-insensitive hash below.
        return string.Equals( Name, other.Name, StringComparison.OrdinalIgnoreCase );
    }

    /// <summary>
    /// Equality with Object.
    /// </summary>
    public override bool Equals( object obj )
    {
        var other = obj as TaskStates;
        return other is not null && Equals( other );
    }

    /// <summary>
    /// Hashcode fuer Nachschlagelisten.
    /// </summary>
    public override int GetHashCode()
    {
        return StringComparer.OrdinalIgnoreCase.GetHashCode( Name );
    }
}
