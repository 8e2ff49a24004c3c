/*
 * Defines request and response wrappers that only stamp a class name onto the content passed to
 * their base, plus serializable flat forms of a log entry and of a file piece. DDISimpleLogEntry
 * converts to and from the richer DDILogEntry through explicit casts. The casts turn level and
 * destination objects into plain names, and turn names back into objects through lookups.
 */
using ACL.Sys;
using BRARETIA.IO.Log;
using System;


namespace BRARETIA.IO.DDI
{
    public class DDIManagementRequest : DDIRequest
    {
        /// <summary>
        /// The base constructor runs first with the content, and only the class name is set
        /// afterwards, so the management request and response both carry ClassNames.DDIManagement.
        /// </summary>
        public DDIManagementRequest(Content content) 
            : base(content)
        {
            ClassName = ClassNames.DDIManagement;
        }
    }

    public class DDIManagementResponse : DDIResponse
    {
        public DDIManagementResponse(Content content) 
            : base(content)
        {
            ClassName = ClassNames.DDIManagement;
        }
    }

    public class DDIPingRequest : DDIRequest
    {
        public DDIPingRequest(Content content) 
            : base(content)
        {
            ClassName = ClassNames.DDIPing;
        }
    }

    public class DDIPingResponse : DDIResponse
    {
        public DDIPingResponse(Content content) 
            : base(content)
        {
            ClassName = ClassNames.DDIPing;
        }
    }

    [Serializable]
    public class DDISimpleLogEntry
    {
        /// <summary>
        /// Level and destination become their Name strings, and a null level or destination stays
        /// null instead of throwing.
        /// </summary>
        public static explicit operator DDISimpleLogEntry(DDILogEntry logEntry) => new DDISimpleLogEntry
        {
            Date = logEntry.Date,
            Sender = logEntry.Sender,
            Message = logEntry.Message,
            Info = logEntry.Info,
            Level = logEntry.Level?.Name,
            Destination = logEntry.Destination?.Name
        };

        /// <summary>
        /// The reverse cast resolves the stored names through AuditLevels.Get and
        /// AuditDestinations.Get, so a round trip yields whatever those lookups return for each
        /// name.
        /// </summary>
        public static explicit operator DDILogEntry(DDISimpleLogEntry simpleLogEntry) => new DDILogEntry
        {
            Date = simpleLogEntry.Date,
            Sender = simpleLogEntry.Sender,
            Message = simpleLogEntry.Message,
            Info = simpleLogEntry.Info,
            Level = AuditLevels.Get(simpleLogEntry.Level),
            Destination = AuditDestinations.Get(simpleLogEntry.Destination)
        };

        public DateTime Date { get; set; }
        public string Sender { get; set; }
        public string Message { get; set; }
        public string Info { get; set; }
        public string Level { get; set; }
        public string Destination { get; set; }
    }

    [Serializable]
    public class DDISimpleLogFile
    {
        public string FileName { get; set; }
        public byte[] Bytes { get; set; }
        public int Part { get; set; }
        public int Parts { get; set; }
    }
}
