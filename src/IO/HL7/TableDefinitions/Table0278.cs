/*
 * Lists appointment status entries from Pending through Noshow as static instances, and each one
 * is registered in a shared list when it is constructed. The lookup matches a string against each
 * entry's code or English description, ignoring case, and returns the first hit. Most codes here
 * are full words, with DC as the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0278
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0278(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        // With no Equals override this check compares references, and it is false for any new
        // object, so each construction adds one entry.
        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0278? GetTable0278(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Matching uses the stored strings, not field names. "cancelled" returns the field AU,
        // whose code is "Cancelled", while "AU" matches nothing.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion

    /// <summary>
    /// Gives the code, so Started prints as "Started" and AU prints as "Cancelled".
    /// </summary>
    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Has to come before the entry fields, because static initializers run in textual order and
    /// each entry's constructor writes to this list.
    /// </summary>
    public static readonly List<Table0278> List = new List<Table0278>();

    public static readonly Table0278 Pending = new Table0278("Pending",
        "Appointment has not yet been confirmed",
        "Pending");

    public static readonly Table0278 Waitlist = new Table0278("Waitlist",
        "Appointment has been placed on a waiting list for a particular slot, or set of slots",
        "Waitlist");

    public static readonly Table0278 Booked = new Table0278("Booked",
        "The indicated appointment is booked",
        "Booked");

    public static readonly Table0278 Started = new Table0278("Started",
        "The indicated appointment has begun and is currently in progress",
        "Started");

    public static readonly Table0278 Complete = new Table0278("Complete",
        "The indicated appointment has completed normally (was not discontinued, canceled, or deleted)",
        "Complete");

    /// <summary>
    /// The field name and the code differ here, and text parsing reaches this instance only through
    /// the string "Cancelled" or its description.
    /// </summary>
    public static readonly Table0278 AU = new Table0278("Cancelled",
        "The indicated appointment was stopped from occurring (canceled prior to starting)",
        "Cancelled");

    /// <summary>
    /// DC and Discontinued are separate entries with separate codes, and a lookup of "dc" returns
    /// only DC.
    /// </summary>
    public static readonly Table0278 DC = new Table0278("DC",
        "The indicated appointment was discontinued (DC’ed while in progress, discontinued parent appointment, or discontinued child appointment)",
        "DC");

    public static readonly Table0278 Discontinued = new Table0278("Discontinued",
        "Authenticated",
        "Discontinued");

    public static readonly Table0278 Deleted = new Table0278("Deleted",
        "The indicated appointment was deleted from the filler application",
        "Deleted");

    public static readonly Table0278 Blocked = new Table0278("Blocked",
        "The indicated time slot(s) is(are) blocked",
        "Blocked");

    public static readonly Table0278 Overbook = new Table0278("Overbook",
        "The appointment has been confirmed; however it is confirmed in an overbooked state",
        "Overbook");

    public static readonly Table0278 Noshow = new Table0278("Noshow",
        "The patient did not show up for the appointment",
        "Noshow");
    #endregion
}
