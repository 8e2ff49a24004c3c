/*
 * Assembles outgoing HL7 structures from plain values: a query content that wraps one query
 * request, an acknowledgment that answers a received message, and single MSH, MSA and EVN
 * segments. BuildQueryContent creates the content, sets both AE titles and fills the query through
 * a chain of BuildQueryRequest overloads. In that chain each wider overload first calls the
 * narrower one and then sets one more property. BuildACKMessage reads the source MSH, derives
 * addressing, defaults and a control ID, and then builds its segments through BuildMSHSegment and
 * BuildMSASegment. Every segment builder takes the owning message, returns null without it, and
 * appends the new segment to that message before returning it.
 */
using BRARETIA.IO.HL7;
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Abstract with only static members, so it acts as a holder for builder methods and is never
    /// instantiated itself.
    /// </summary>
    public abstract class HL7Builder
    {
        /// <summary>
        /// Returns a new content whose only request is the query. The request is built against this
        /// same content object, so it refers back to its owner before it is appended to the request
        /// list.
        /// </summary>
        public static HL7Content BuildQueryContent(string callingAE, string calledAE, int maxresults, string sender, string patientname, string patientid, string addpatientid, DateTime birthdate, string caseno, string filter)
        {
            HL7Content output;
            HL7QueryRequest query;

            // result
            output = new HL7Content();

            // configure
            output.CallingAE = callingAE;
            output.CalledAE = calledAE;

            // configure query
            query = HL7Builder.BuildQueryRequest(output, maxresults, sender, patientname, patientid, addpatientid, birthdate, caseno, filter);
            output.AppendRequest(request: query);

            return output;
        }

        /// <summary>
        /// Base of the overload chain. It returns null when no content is given, and otherwise
        /// returns a request that carries the patient and case criteria. The wider public overloads
        /// depend on this null result to skip their own extra settings.
        /// </summary>
        private static HL7QueryRequest BuildQueryRequest(HL7Content hl7Content, int maxresults, string sender, string patientname, string patientid, string addpatientid, DateTime birthdate, string caseno, string filter)
        {
            HL7QueryRequest output;

            if (hl7Content == null)
            {
                return null;
            }

            // result
            output = new HL7QueryRequest(content: hl7Content
                );
            // The id is always 1, which fits BuildQueryContent putting exactly one query into each
            // content.
            output.Id = 1;

            // configure query
            output.MaxResults = maxresults;
            output.Sender = sender;
            output.PatientName = patientname;
            output.PatientID = patientid;
            output.AddPatientID = addpatientid;

            // hl7 birthdate
            if (birthdate != DateTime.MinValue)
            {
                // DateTime.MinValue means no birthdate was given, so BirthDate stays unset instead
                // of holding an HL7 date for year 1.
                output.BirthDate = new HL7MessageDate(date: birthdate
                    );
            }

            // configure query
            output.CaseNo = caseno;
            // The filter string is wrapped without any check, so every request built here gets a
            // message filter object.
            output.MessageFilter = new HL7MessageFilter(filter: filter
                );
            return output;
        }

        /// <summary>
        /// Adds a message date on top of the nine-argument version. When the inner call returns
        /// null because the content is missing, that null is passed on without further changes.
        /// </summary>
        public static HL7QueryRequest BuildQueryRequest(HL7Content hl7Content, int maxresults, string sender, string patientname, string patientid, string addpatientid, DateTime birthdate, string caseno, string filter, HL7MessageDate messageDate)
        {
            HL7QueryRequest output;

            // default
            output = HL7Builder.BuildQueryRequest(hl7Content: hl7Content, maxresults: maxresults, sender: sender, patientname: patientname, patientid: patientid, addpatientid: addpatientid, birthdate: birthdate, caseno: caseno, filter: filter);
            if (output == null)
            {
                return null;
            }

            // configure query
            output.MessageDate = messageDate;
            return output;
        }

        /// <summary>
        /// Widest overload: it delegates to the message-date version and then sets the message
        /// time, so all three layers are applied in that order.
        /// </summary>
        public static HL7QueryRequest BuildQueryRequest(HL7Content hl7Content, int maxresults, string sender, string patientname, string patientid, string addpatientid, DateTime birthdate, string caseno, string filter, HL7MessageDate messageDate, HL7MessageTime messageTime)
        {
            HL7QueryRequest output;

            // default
            output = HL7Builder.BuildQueryRequest(hl7Content: hl7Content, maxresults: maxresults, sender: sender, patientname: patientname, patientid: patientid, addpatientid: addpatientid, birthdate: birthdate, caseno: caseno, filter: filter, messageDate: messageDate);
            if (output == null)
            {
                return null;
            }

            // configure query
            output.MessageTime = messageTime;
            return output;
        }

        /// <summary>
        /// Builds an acknowledgment that answers sourceMessage and returns null when that message,
        /// its MSH or its message type is missing. The new MSH swaps roles: the given application
        /// and facility become the sender, and the source's sender becomes the receiver. The MSA
        /// echoes the source control ID together with ackCode and ackText, while the MSH gets a
        /// separately derived control ID.
        /// </summary>
        public static HL7Message BuildACKMessage(string sendingApplication, string sendingFacility, int messageCounter, HL7Message sourceMessage, string ackCode, string ackText)
        {
            HL7Message output;
            MSHSegment sourceSegment;
            string receivingApplication;
            string receivingFacility;
            string messageControlID;
            string processingID;
            string versionID;
            DateTime messageDateTime;
            MSHSegment mshTemplateSegment;
            MSASegment msASegment;
            string colonISO8859;
            // Plain ACK unless the template branch below replaces it with a composed type that
            // also carries the source trigger event.
            string messageType = "ACK";

            if (sourceMessage == null || sourceMessage.MSH == null || sourceMessage.MSH.MessageType == null)
            {
                return null;
            }

            // empty string default value
            sendingApplication = sendingApplication ?? string.Empty;
            sendingFacility = sendingFacility ?? string.Empty;

            // result
            output = new HL7Message(request: null
                );

            // read values from source msh
            sourceSegment = sourceMessage.MSH;
            receivingApplication = sourceSegment.SendingApplication; // receiver is the sender of the source message
            receivingFacility = sourceSegment.SendingFacility; // receiver is the sender of the source message

            // default values
            messageControlID = sourceSegment.MessageControlID;
            // Missing source values fall back to control ID 0, processing ID P and version 2.5, so
            // these MSH fields are never left empty.
            if (string.IsNullOrEmpty(messageControlID))
            {
                messageControlID = "0";
            }
            processingID = sourceSegment.ProcessingID;
            if (string.IsNullOrEmpty(processingID))
            {
                processingID = "P";
            }
            versionID = sourceSegment.VersionID;
            if (string.IsNullOrEmpty(versionID))
            {
                versionID = "2.5";
            }

            // new message date
            messageDateTime = DateTime.Now;

            // keep message control ID unique
            {
                int code1;
                int code2;
                // The outgoing control ID joins the hash code of the source ID and the counter,
                // each formatted to ten digits, and then strips any minus sign. Example: hash -123
                // and counter 7 give -0000000123 and 0000000007, which become
                // 00000001230000000007.
                code1 = messageControlID.GetHashCode();
                code2 = messageCounter;
                colonISO8859 = code1.ToString("0000000000") + code2.ToString("0000000000");
                colonISO8859 = colonISO8859.Replace("-", "");
            }

            // Apply Template
            if (string.Equals(sourceSegment.SendingApplication?.Trim(), "Roche Diagnostics", StringComparison.OrdinalIgnoreCase)
                && string.Equals(sourceSegment.SendingFacility?.Trim(), "VENTANA CONNECT", StringComparison.OrdinalIgnoreCase)
                )
            {
                // Applies only to one specific pair of sending application and facility, compared
                // after trimming and ignoring case. The source MSH message type is parsed, a new
                // type is built from ACK plus the source trigger event, and the source control ID
                // is reused as given unless it was defaulted to 0.
                BRARETIA.IO.HL7.DataStructures.MSG sourceMessageType;
                string sourceMessageCode;
                string sourceTriggerEvent;

                sourceMessageType = new BRARETIA.IO.HL7.DataStructures.MSG();
                sourceMessageType.SetFieldValue(message: sourceMessage, hl7value: sourceMessage.MSH.MessageType);
                sourceMessageCode = sourceMessageType.MessageCode?.CodedValue;
                sourceTriggerEvent = sourceMessageType.TriggerEvent?.CodedValue;
                messageType = new BRARETIA.IO.HL7.DataStructures.MSG(messageCode: messageType, triggerEvent: sourceTriggerEvent
                    ).GetFieldValue(message: sourceMessage); // override messageType
                if (messageControlID != "0")
                {
                    colonISO8859 = messageControlID;
                }
            }

            // msh
            mshTemplateSegment = HL7Builder.BuildMSHSegment(message: output,
                sendingApplication: sendingApplication,
                sendingFacility: sendingFacility,
                receivingApplication: receivingApplication,
                receivingFacility: receivingFacility,
                messageDateTime: messageDateTime,
                messageType: messageType,
                messageControlID: colonISO8859,
                processingID: processingID,
                versionID: versionID
                );
            output.AppendSegment(segment: mshTemplateSegment);

            // msa
            msASegment = HL7Builder.BuildMSASegment(message: output,
                ackCode: ackCode,
                messageControlID: messageControlID,
                textMessage: ackText
                );
            output.AppendSegment(segment: msASegment);
            return output;
        }

        /// <summary>
        /// Copies the event values unchanged into a new EVN segment, appends it to message and
        /// returns it. Date values are passed through as given, with no check for
        /// DateTime.MinValue.
        /// </summary>
        public static EVNSegment BuildEVNSegment(HL7Message message, string eventTypeCode, DateTime recordedDateTime, DateTime plannedDateTime, string eventReasonCode, string operatorID, DateTime eventOccurred, string eventFacility)
        {
            EVNSegment output;

            if (message == null)
            {
                return null;
            }

            output = new EVNSegment(message);
            output.EventTypeCode = eventTypeCode;
            output.RecordedDateTime = recordedDateTime;
            output.PlannedDateTime = plannedDateTime;
            output.EventReasonCode = eventReasonCode;
            output.OperatorID = operatorID;
            output.EventOccurred = eventOccurred;
            output.EventFacility = eventFacility;
            message.AppendSegment(segment: output
                );
            return output;
        }

        /// <summary>
        /// messageControlID here is the ID of the message being acknowledged; BuildACKMessage
        /// passes the source ID, not the newly derived one.
        /// </summary>
        public static MSASegment BuildMSASegment(HL7Message message, string ackCode, string messageControlID, string textMessage)
        {
            MSASegment output;

            if (message == null)
            {
                return null;
            }

            output = new MSASegment(message);
            output.AcknowledgmentCode = ackCode;
            output.MessageControlID = messageControlID;
            output.TextMessage = textMessage;
            message.AppendSegment(segment: output
                );
            return output;
        }

        /// <summary>
        /// Fills the MSH fields from the arguments, apart from three fixed values: Security is
        /// cleared, CountryCode is D and the character set is 8859/1. That character set matches
        /// the Latin-1 encoding HL7Content uses for binary text.
        /// </summary>
        public static MSHSegment BuildMSHSegment(HL7Message message, string sendingApplication, string sendingFacility, string receivingApplication, string receivingFacility, DateTime messageDateTime, string messageType, string messageControlID, string processingID, string versionID)
        {
            MSHSegment output;

            if (message == null)
            {
                return null;
            }

            output = new MSHSegment(message
                );
            output.SendingApplication = sendingApplication;
            output.SendingFacility = sendingFacility;
            output.ReceivingApplication = receivingApplication;
            output.ReceivingFacility = receivingFacility;
            output.MessageDateTime = messageDateTime;
            output.Security = null;
            output.MessageType = messageType;
            output.MessageControlID = messageControlID;
            output.ProcessingID = processingID;
            output.VersionID = versionID;
            output.CountryCode = "D";
            output.CharacterSet = new BRARETIA.IO.HL7.DataStructures.ID("8859/1"
                ).GetFieldValue(message: message
                );
            message.AppendSegment(segment: output
                );
            return output;
        }
    }
}
