namespace BRARETIA.Sys;

/// <summary>
/// AMetaphone basisklase zur codierung von Namen nach den verschiedenen Methoden
/// </summary>
public abstract class AMetaphone
{
    #region Props
    /// <summary>
    /// Zeichenkette die codiert werden soll 
    /// </summary>
    protected string _Input = "";
    /// <summary>
    /// Primär-String-Schlüssel
    /// </summary>
    protected string _PrimaryKey = "";
    /// <summary>
    /// Alternativ-String-Schlüssel
    /// </summary>
    protected string _AlternateKey = "";
    /// <summary>
    /// Länge des zu codierenden Strings
    /// </summary>
    protected int _InputLength = 0;
    #endregion

    #region Methoden
    /// <summary>
    /// erzeugt Primär-Schlüssel($PrimaryKey) (gebräuchlicher Abgleichschlüssel) für eine Zeichenkette (z.B. Name)
    /// </summary>
    /// <param name="strInput">String der codiert werden soll</param>
    /// <returns>
    /// String-Schlüssel
    /// </returns>
    public abstract string GenerateKey(string strInput);

    /// <summary>
    /// erzeugt Primär-Schlüssen(gebräuchlicher Abgleichschlüssel) für eine Zeichenkette (z.B. Name) mit vorgegebender Primär-Keylänge
    /// </summary>
    /// <param name="strInput">Zeichenkette die codiert werden soll</param>
    /// <param name="keyLength">gewünschte Länge des Schlüssels</param>
    /// <returns>
    /// String-Schlüssel
    /// </returns>
    public abstract string GenerateKey(string strInput, int keyLength);

    /// <summary>
    /// Holds only what the last key run built; Reset clears it to an empty string.
    /// </summary>
    public virtual string PrimaryKey
    {
        get { return _PrimaryKey; }

    }

    public virtual string AlternateKey
    {
        get { return _AlternateKey; }

    }

    /// <summary>
    /// setzt die vordefinierten Member Variablen zurück
    /// </summary>
    protected void Reset()
    {
        _Input = "";
        _PrimaryKey = "";
        _AlternateKey = "";
        _InputLength = 0;
    }

    /// <summary>
    /// Prüft Zeichenkette um Fehler z.B. Leerzeichen zu vermeiden
    /// </summary>
    /// <param name="strInput">zu prüfender String</param>
    /// <returns>
    /// gecheckter und korrigierter String
    /// </returns>
    protected string CheckInput(string strInput)
    {
        // Null or empty input gives null, not an empty string, so callers must check for null
        // before using the result.
        if (string.IsNullOrEmpty(strInput))
            return null;

        strInput = strInput.Trim();
        // Upper case with the invariant culture keeps results the same on every locale, so
        // character checks can use upper case letters.
        return strInput.ToUpperInvariant();
    }

    /// <summary>
    /// hängt String-Segmente an den Schlüssel an wenn die Segmente nicht null sind.
    /// </summary>
    /// <param name="primary">Zeichenfolge</param>
    protected void AddToKey(string primary)
    {
        AddToKey(primary, null);
    }

    /// <summary>
    /// hängt String-Segmente an den Schlüssel an wenn die Segmente nicht null sind.
    /// </summary>
    /// <param name="primary">Zeichenfolge</param>
    /// <param name="alternate">Zeichenfolge</param>
    protected void AddToKey(string primary, string alternate)
    {
        // Both keys always grow together: with no alternate given, the primary segment goes on
        // both.
        _PrimaryKey += primary;
        if (alternate == null)
        {
            _AlternateKey += primary;
        }
        else
        {
            _AlternateKey += alternate;
        }
    }

    /// <summary>
    /// Prüft, ob eine Stelle im String ein bestimmtes Zeichen enthält
    /// </summary>
    /// <param name="pos">Index des Zeichens</param>
    /// <param name="c">zu prüfendes Zeichen</param>
    /// <returns>
    /// true wenn das Zeichen auf der angezeigten Stelle ist
    /// </returns>
    protected bool IsChar(int pos, char c)
    {
        bool result = false;
        // A position outside the input gives false instead of throwing, so rules may look before
        // the start or past the end.
        if (pos >= 0 && pos < _InputLength)
        {
            if (_Input[pos] == c)
            {
                result = true;
            }
        }
        // _InputLength must be set to match _Input before this is used, since the bounds check
        // relies on it.
        return result;
    }

    /// <summary>
    /// Prüft, ob eine Stelle im String eines der angegebenen Zeichen enthält.
    /// </summary>
    /// <param name="pos">Position im String</param>
    /// <param name="charList">zu prüfende Zeichen</param>
    /// <returns>
    /// true wenn der String eines der in Parameter charList angezeigten Zeichen enthält
    /// </returns>
    protected bool IsChar(int pos, params char[] charList)
    {
        bool result = false;
        if (pos >= 0 && pos < _InputLength)
        {
            char c = _Input[pos];
            // The loop does not stop at the first hit; the result is the same either way.
            foreach (char c2 in charList)
            {
                if (c2 == c)
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// prüft, ob eine Sub-String an einer an einer Stelle vorkommt
    /// </summary>
    /// <param name="pos">Index des nächsten Zeichens</param>
    /// <param name="toMatch">zu prüfende Zeichenfolge</param>
    /// <returns>
    /// true wenn der Sub-String toMatch an der Stelle pos existiert
    /// </returns>
    protected bool IsMatch(int pos, string toMatch)
    {
        bool result = false;
        int matchLen = toMatch.Length;
        // The bounds are tested before Substring runs, so a match running past the end gives false
        // instead of throwing.
        if (pos + matchLen <= _InputLength && pos >= 0 && _Input.Substring(pos, matchLen) == toMatch)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Prüft, ob eines der angezeigten Sub-Strings an der Stelle pos im String enthalten ist.
    /// </summary>
    /// <param name="pos">Position im String</param>
    /// <param name="toMatch">ein oder mehrere zu prüfende Sub-Strings</param>
    /// <returns>
    /// true wenn eines der angezeigten Sub-Strings an der Stelle pos im String enthalten ist.
    /// </returns>
    protected bool IsMatch(int pos, params string[] toMatch)
    {
        bool result = false;
        foreach (string r in toMatch)
        {
            if (IsMatch(pos, r))
            {
                result = true;
            }
        }
        return result;
    }
    #endregion
}
