/*
 * Holds HL7 messages as requests and responses of a generic content and converts them between
 * binary text and objects. Loading reads a file or stream as Latin-1 text and clears the request
 * list. It then splits the text on line feeds and wraps each piece in its own message request with
 * a 1-based id. Generating concatenates the binary form of every message. Problems are reported to
 * an optional validation object instead of being thrown, read exceptions are also logged, and test
 * helpers build a sample result message and post it as XML to a host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ACL.Data;
using ACL.Sys;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// RequestList, ResponseList, AppendRequest, the AE titles, Username, Password and the XML
    /// methods used here are not declared in this class and come from the base Content.
    /// </summary>
    public class HL7Content : Content
    {
        // hl7 start tag
        public const string HL7STARTTAG = "\u000B"; // <VT> - vertical tab

        // hl7 end tag
        public const string HL7ENDTAG = "\u001C\r"; // <FS> <CR> - file sperators

        /// <summary>
        /// Texts passed to validation.Fail; the exception variants get the exception text appended
        /// at the call site.
        /// </summary>
        internal const string Error_LoadBinaryStream_NotExist = "can not read from non existing stream";
        internal const string Error_LoadBinaryStream_Exception = "exception content.loadbinary( stream ): ";
        internal const string Error_LoadBinaryFile_Empty = "can not read from empty filename";
        internal const string Error_LoadBinaryFile_NotExist = "can not read from existing file";
        internal const string Error_LoadBinaryFile_Exception = "exception content.loadbinary( file ): ";

        #region Getter und Setter

        // encoding used for binary
        public static readonly System.Text.Encoding BinaryEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1"); // Latin1

        // raw binary start tag
        public static readonly byte[] HL7STARTTAGBYTES = new byte[] { 11 };

        // raw binary end tag
        public static readonly byte[] HL7ENDTAGBYTES = new byte[] { 28, 13 };


        // messages
        public List<HL7Message> MessageList
        {
            get
            {
                // Builds a new list on every read: messages of all HL7Request entries in order,
                // followed by those of all HL7Response entries. Other request or response types
                // are skipped, and a null list adds nothing.
                return [.. RequestList?.OfType<HL7Request>().SelectMany(r => r.MessageList) ?? Enumerable.Empty<HL7Message>(),
                        .. ResponseList?.OfType<HL7Response>().SelectMany(r => r.MessageList) ?? Enumerable.Empty<HL7Message>()];
            }
        }

        // got messages
        public bool HasMessages
        {
            get
            {
                // Evaluates to false when both lists are null or hold no messages; each call
                // rebuilds the message list.
                return this.MessageList?.Any() == true;
            }
        }

        // first message
        public HL7Message FirstMessage
        {
            get
            {
                return this.MessageList?.FirstOrDefault();
            }
        }

        // last message
        public HL7Message LastMessage
        {
            get
            {
                return this.MessageList?.LastOrDefault();
            }
        }

        // returns message segment from message with specified index
        public HL7Message this[int messageIndex]
        {
            get
            {
                // An index outside the list, including a negative one, gives null instead of an
                // exception.
                return this.MessageList?.ElementAtOrDefault(messageIndex);
            }
        }

        // returns message segment from message with index and segment index
        public HL7Segment this[int messageIndex, int segmentIndex]
        {
            get
            {
                // Each deeper indexer resolves the shallower one first and stops at null, so a
                // missing message gives null for every segment and field lookup.
                return this[messageIndex]?[segmentIndex];
            }
        }
        // returns message segment from message with index and segment name or empty segment
        public HL7Segment this[int messageIndex, string segmentType]
        {
            get
            {
                return this[messageIndex]?[segmentType];
            }
        }

        // returns message segment field from message with index and segment index and field number or empty segment
        public HL7Field this[int messageIndex, int segmentIndex, int fieldNo]
        {
            get
            {
                return this[messageIndex, segmentIndex]?[fieldNo];
            }
        }
        // returns message segment field from message with index and segment name or empty segment and field number or empty segment
        public HL7Field this[int messageIndex, string segmentType, int fieldNo]
        {
            get
            {
                return this[messageIndex, segmentType]?[fieldNo];
            }
        }

        #endregion

        #region Konstruktor

        public HL7Content()
        {
        }

        #endregion

        #region Binary

        /// <summary>
        /// An existing file is deleted first because OpenOrCreate does not truncate, so old bytes
        /// beyond the new end would otherwise remain. An empty name does nothing.
        /// </summary>
        public void GenBinary(string binaryfilename, bool genMetaInfos, char messageSeparator, bool writeMessageSeparator)
        {
            // values exist
            if (string.IsNullOrEmpty(binaryfilename))
            {
                return;
            }

            // delete old file
            if (File.Exists(binaryfilename))
            {
                File.Delete(binaryfilename);
            }
            // create new file
            using (System.IO.Stream binarystream = File.Open(binaryfilename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // write
                GenBinary(binarystream, genMetaInfos, messageSeparator, writeMessageSeparator);
            }
        }

        /// <summary>
        /// Writes the generated text as Latin-1. Disposing the StreamWriter also closes the stream
        /// the caller passed in.
        /// </summary>
        public void GenBinary(Stream binarystream, bool genMetaInfos, char messageSeparator, bool writeMessageSeparator)
        {
            // values exist
            if (binarystream == null)
            {
                return;
            }
            using (StreamWriter sw = new StreamWriter(binarystream, BinaryEncoding))
            {
                string binarydata = GenBinary(genMetaInfos, messageSeparator, writeMessageSeparator);
                sw.Write(binarydata);
                sw.Flush();
            }
        }

        /// <summary>
        /// Adds no separator of its own between messages; separators and meta information come only
        /// from each message's own GenBinary.
        /// </summary>
        public string GenBinary(bool genMetaInfos, char messageSeparator, bool writeMessageSeparator)
        {
            System.Text.StringBuilder result;
            List<HL7Message> msgs;

            result = new System.Text.StringBuilder();

            // gen each message      
            if (null != (msgs = this.MessageList))
            {
                foreach (HL7Message msg in msgs)
                {
                    result.Append(msg.GenBinary(genMetaInfos, messageSeparator, writeMessageSeparator));
                }
            }
            return result.ToString();
        }

        #endregion

        #region Load

        /// <summary>
        /// Reads the whole stream as Latin-1 without byte order mark detection, and disposing the
        /// reader closes the stream. On a read exception it fails validation, logs the error and
        /// returns without touching the loaded requests.
        /// </summary>
        public void LoadBinaryStream(Stream binaryStream, IValidation validation)
        {
            string text;
            Exception exception;

            // no stream
            if (binaryStream == null)
            {
                validation?.Fail(this, Error_LoadBinaryStream_NotExist, string.Empty);
                return;
            }
            text = null;
            try
            {
                using (StreamReader sr = new StreamReader(stream: binaryStream, encoding: BinaryEncoding, detectEncodingFromByteOrderMarks: false))
                {
                    text = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                exception = e;
                validation?.Fail(this, Error_LoadBinaryStream_Exception + exception.ToString(), string.Empty);
                BRARETIA.IO.Log.Log.Critical(Error_LoadBinaryStream_Exception + exception.Message, exception);
                return;
            }
            LoadBinaryText(text, validation);
        }

        // load
        public IValidation LoadBinaryFile(string binaryFilename)
        {
            IValidation validation;

            validation = new Validation();
            LoadBinaryFile(binaryFilename, validation);
            return validation;
        }

        // load
        public void LoadBinaryFile(string binaryFilename, IValidation validation)
        {
            // no filename
            if (string.IsNullOrEmpty(binaryFilename))
            {
                // An empty name or a missing file fails validation and returns before loading, so
                // the current requests remain unchanged.
                validation?.Fail(this, Error_LoadBinaryFile_Empty, string.Empty);
                return;
            }

            // file 
            if (!File.Exists(binaryFilename))
            {
                validation?.Fail(this, Error_LoadBinaryFile_NotExist, string.Empty);
                return;
            }

            // default
            binaryFilename = (new FileInfo(binaryFilename)).FullName;

            // load
            string text;

            text = null;
            try
            {
                text = ACL.Sys.IO.ReadTextFile(binaryFilename, BinaryEncoding);
            }
            catch (Exception e)
            {
                BRARETIA.IO.Log.Log.Critical(Error_LoadBinaryFile_Exception + e.Message, e);
                validation?.Fail(this, Error_LoadBinaryFile_Exception + e.ToString(), string.Empty);
            }
            // After a read exception text is still null, so this call only resets the request list
            // to empty.
            this.LoadBinaryText(text, validation);
        }

        /// <summary>
        /// Always starts from an empty request list, so earlier content is discarded even when
        /// binaryText is empty. Only line feeds split messages; carriage returns are not split
        /// here, so a message whose segments end in a carriage return stays one piece.
        /// </summary>
        public void LoadBinaryText(string binaryText, IValidation validation)
        {
            string[] messages;

            this.RequestList = new List<Request>();

            if (string.IsNullOrEmpty(binaryText))
            {
                return;
            }
            messages = binaryText.Split(separator: ['\n'], options: StringSplitOptions.RemoveEmptyEntries);
            if (messages.Length == 0)
            {
                return;
            }

            foreach (string message in messages)
            {
                HL7MessageRequest msgRequest;
                HL7Message hl7Message;

                if (!string.IsNullOrEmpty(message))
                {
                    msgRequest = new HL7MessageRequest(this);
                    hl7Message = new HL7Message(msgRequest);
                    hl7Message.LoadBinary(binaryText: message, validation: validation);
                    // Stops at the first message that leaves a high or normal error in validation.
                    // That message is not appended, but those loaded before it stay. Errors
                    // already present in validation stop the loop after the first part, and
                    // without a validation object every part is kept.
                    if (validation != null && (validation.High.Error || validation.Normal.Error)) break;
                    msgRequest.AppendMessage(hl7Message);
                    this.AppendRequest(request: msgRequest);
                    // Set after appending from the request count, so ids run 1, 2, 3 in load
                    // order.
                    msgRequest.Id = (uint)this.RequestList.Count;
                }
            }
        }

        /// <summary>
        /// Builds a sample result message with header, patient, visit and order segments, eight
        /// fixed observations, and further observations numbered from 9 to max - 1. Each segment
        /// ends with a carriage return. With max 1000 that gives 999 observation segments; with max
        /// 9 or less only the eight fixed ones remain.
        /// </summary>
        public static string TestMessage(int max = 1000)
        {
            StringBuilder builder;
            builder = new StringBuilder();
            // ORU^R01 Beispiel
            builder.Append("MSH|^~\\&|MEDOS|HAE|MEDICO||20220824093512||ORU^R01|212043231-1|P|2.3|||||DEU|8859/1|DEU||\r");
            builder.Append("PID||||\r");
            builder.Append("PV1||I||||||&100000120^HAE06^|||||||||||2022147641||K|||||||||||||||||||||||20220720161200|20220725125600|||||||\r");
            builder.Append("OBR|||HAE.4711/22.20220721.1|\"|||20220721120000|||||||||120^HAE06||||Stationsbrief|HAE.4711/22.20220721.1|2022721120000|||F|||||||^doe|^EM||^|\r");
            builder.Append("OBX|1|HD|^SR Instance UID|1|1.2.276.0.24.0.5.0.1616836679.3.1.1001337245.1798196||||||F|||20220721000000|||||\r");
            builder.Append("OBX|2|TX|^AB|1|21.07.2022 ------ HAE -----  Arztbrief  -----  4711/22  -----------------------||||||F|||20220721000000|||||\r");
            builder.Append("OBX|3|TX|^AB|2|||||||F|||20220721000000|||||\r");
            builder.Append("OBX|4|TX|^AB|3|Ihre Zeichen:  Unsere Zeichen:  Durchwahl: Datum:||||||F|||20220721000000|||||\r");
            builder.Append("OBX|5|TX|^AB|4|  4711/22 (EM/em-ok)  0000 00 00000 25.07.2022||||||F|||20220721000000|||||\r");
            builder.Append("OBX|6|TX|^AB|5|||||||F|||20220721000000|||||\r");
            builder.Append("OBX|7|TX|^AB|6|Sehr geehrte Frau Kollegin,||||||F|||20220721000000|||||\r");
            builder.Append("OBX|8|TX|^AB|7|||||||F|||20220721000000|||||\r");
            for (int i = 9; i < max; i++)
            {
                builder.Append("OBX|" + i + "|TX|^AB|6|Sehr geehrte Frau Kollegin,TESTEST" + i + "||||||F|||20220721000000|||||\r");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Runs the generated sample message through the posting round trip of the string overload.
        /// </summary>
        public static string TestBinary(int max = 1000)
        {
            return HL7Content.TestBinary(HL7Content.TestMessage(max: max));
        }

        /// <summary>
        /// Loads the text, sets AE titles and login values, converts the content to XML and posts
        /// it to host. The XML reply is loaded into a second content, and its first message is
        /// returned as binary text with a line feed as the separator argument. An exception while
        /// posting is logged as a notice and gives null.
        /// </summary>
        public static string TestBinary(string hl7message, string host = "http://localhost:110", string callingAE = "Test", string calledAE = "ISG", string user = "admin", string pwd = "<password>")
        {
            BRARETIA.IO.HL7.HL7Content hl7Content;
            IValidation validate;

            validate = new Validation();
            hl7Content = new BRARETIA.IO.HL7.HL7Content();
            hl7Content.LoadBinaryText(hl7message, validate);
            hl7Content.CallingAE = callingAE;
            hl7Content.CalledAE = calledAE;
            hl7Content.Username = user;
            hl7Content.Password = pwd;
            string input;
            string output;
            input = hl7Content.GenXml();
            output = null;
            try
            {
                output = BRARETIA.IO.HL7.HL7Content.PostXml(host, input);
            }
            catch (Exception ex)
            {
                var exception = ex.Message;
                // One known unknown-host message text is rewritten to include the host name before
                // it is logged.
                if (exception == "Der angegebene Host ist unbekannt")
                {
                    exception = "Der angegebene Host '" + host + "' ist unbekannt";
                }
                BRARETIA.IO.Log.Log.Notice(exception, ex);
                return null;
            }
            BRARETIA.IO.HL7.HL7Content hl7Response;
            hl7Response = new BRARETIA.IO.HL7.HL7Content();
            hl7Response.LoadXmlText(output, validate);
            return hl7Response.FirstMessage.GenBinary(false, '\n', false);
        }

        #endregion
    }
}
