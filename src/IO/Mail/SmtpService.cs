/*
 * Builds mail messages and sends them over SMTP, recording each send in a text protocol.
 * SingleMailSend is the main path: CanSend checks the config and message, using TryParseSmtpServer
 * on the server string, and then SendWithRetry builds a new SmtpClient through GetSmtpClient for
 * each attempt and repeats transient failures with growing waits. Every step appends to one
 * StringBuilder started by LogMailHead, and WriteToProtocolFile appends that text to a file under
 * a per-path lock from the shared static dictionary. Results reach callers as a bool plus entries
 * in the IValidation object. The obsolete list-based SendMail keeps an older path that sends
 * several messages through one client.
 */
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BRARETIA.IO.Mail {
    /// <summary>
    /// Statische Klasse zum Erstellen und Senden von Emails
    /// </summary>
    public class SmtpService {
        /// <summary>
        /// Static switch shared by every caller. When true, each send or build error also adds the
        /// full exception text, stack trace included, as an "Exception" validation entry; otherwise
        /// only the short message is recorded.
        /// </summary>
        public static bool FullValidation = false;

        /// <summary>
        /// One lock object per protocol file path. Keys compare case-insensitively, so paths that
        /// differ only in letter case share a lock. Entries are added on first use and never
        /// removed.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> _locks =
            new(StringComparer.OrdinalIgnoreCase);


        #region GetSmtpClient

        /// <param name="smtpServer">
        /// "server.name:port" oder "server.name" (dann wird Standardmässig Port 25 benutzt)
        /// </param>
        [Obsolete]
        private static SmtpClient? GetSmtpClient(string smtpServer, string smtpUsername, string smtpPassword, bool smtpEnableSsl, IValidation validation) {
            // Returns a client for a "host" or "host:port" string, or null after adding a
            // validation entry when the string is empty; whitespace-only text is not rejected
            // here.
            if (string.IsNullOrEmpty(smtpServer)) {
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil kein Smtp-Server vorhanden ist.", "SmtpServer");
                return null;
            }

            SmtpClient? res = null;
            
            // Splits at the first colon only. For example, "host:587" gives server "host" and port
            // text "587".
            int d = smtpServer.IndexOf(":", StringComparison.Ordinal);
            if (d == -1) {
                res = new SmtpClient(smtpServer);
            }
            else {
                string server = smtpServer.Substring(0, d);
                // The port text goes through Content.LoadInt32 with 25 as second argument; unlike
                // TryParseSmtpServer, this path has no range check on the port.
                int port = Content.LoadInt32(smtpServer.Substring(d + 1, smtpServer.Length - d - 1), 25);
                res = new SmtpClient(server, port);
            }

            // Credentials are set only when both name and password are non-empty; if just one is
            // given, the client keeps its default credential setting and no error is added.
            if (!string.IsNullOrEmpty(smtpUsername) && !string.IsNullOrEmpty(smtpPassword)) {
                res.UseDefaultCredentials = false;
                res.Credentials = new NetworkCredential(smtpUsername, smtpPassword);
            }
            res.EnableSsl = smtpEnableSsl;

            return res;
        }

        #endregion GetSmtpClient

        /// <summary>
        /// Splits and checks the server string. On failure it adds exactly one validation entry and
        /// returns false. Examples: "host" keeps port 25; "host:" has empty port text and also
        /// keeps 25; " host : 587 " gives "host" and 587; "host:abc" fails as SmtpPort; "host:0" or
        /// "host:70000" fail the range check.
        /// </summary>
        private static bool TryParseSmtpServer(string smtpServer, out string host, out int port, IValidation validation) {
            host = null;
            // Default port, kept when no port text follows a colon.
            port = 25;

            if (string.IsNullOrWhiteSpace(smtpServer)) {
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil kein Smtp-Server vorhanden ist.", "SmtpServer");
                return false;
            }

            int colonPos = smtpServer.IndexOf(':', StringComparison.Ordinal);
            // Host and port text are trimmed separately, so spaces around the colon are tolerated.
            host = (colonPos == -1 ? smtpServer : smtpServer.Substring(0, colonPos)).Trim();
            string portText = colonPos == -1 ? null : smtpServer.Substring(colonPos + 1).Trim();

            if (string.IsNullOrEmpty(host)) {
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil kein Smtp-Host vorhanden ist.", "SmtpServer");
                return false;
            }

            // int.TryParse sets port to 0 when it fails, but the method returns before that value
            // is used.
            if (!string.IsNullOrEmpty(portText) && !int.TryParse(portText, out port)) {
                validation?.Fail("Smtp", $"Ungültiger Smtp-Port '{portText}'.", "SmtpPort");
                return false;
            }

            // Also rejects negative numbers that int.TryParse accepts, such as "-5".
            if (port <= 0 || port > 65535) {
                validation?.Fail("Smtp", $"Ungültiger Smtp-Port '{port}'.", "SmtpPort");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates a new client from an SmtpConfig on every call; the caller owns it and must
        /// dispose it. Returns null, after one validation entry, when the config is missing, the
        /// server text is invalid, or only one of user name and password is given.
        /// </summary>
        private static SmtpClient? GetSmtpClient(SmtpConfig config, IValidation validation) {
            if (config == null) {
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil keine Smtp-Konfiguration vorhanden ist.", "SmtpConfig");
                return null;
            }
            
            if (!TryParseSmtpServer(config.Server, out var host, out var port, validation)) {
                return null;
            }

            // Both values must be blank or both set. For example, user "u" with a blank password
            // gives false != true and is rejected before any connection.
            if (string.IsNullOrWhiteSpace(config.Username) != string.IsNullOrWhiteSpace(config.Password)) {
                validation?.Fail("Smtp", "Smtp-Benutzername und -Passwort müssen beide angegeben werden oder beide leer sein.", "SmtpCredentials");
                return null;
            }

            SmtpClient res = new SmtpClient(host, port);
            // Only the user name is tested; the check above guarantees the password is then
            // non-blank too.
            if (!string.IsNullOrWhiteSpace(config.Username)) {
                res.UseDefaultCredentials = false;
                res.Credentials = new NetworkCredential(config.Username, config.Password);
            }

            res.EnableSsl = config.EnableSsl;
            return res;
        }

        /// <summary>
        /// Checks what can be known without connecting. A null config or message stops at once; the
        /// server, sender and recipient checks all run, so the validation collects every problem in
        /// one pass.
        /// </summary>
        private static bool CanSend(SmtpConfig config, MailMessage mailMessage, IValidation validation) {
            if (config == null) {
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil keine Smtp-Konfiguration vorhanden ist.", "SmtpConfig");
                return false;
            }

            // The parse result is stored rather than returned, so a missing sender or recipient is
            // still reported alongside a bad server string.
            bool ok = TryParseSmtpServer(config.Server, out _, out _, validation);

            if (mailMessage == null) {
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil keine E-Mail vorhanden ist.", "Mail");
                return false;
            }

            if (mailMessage.From == null || string.IsNullOrWhiteSpace(mailMessage.From.Address)) {
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil kein Absender vorhanden ist.", "From");
                ok = false;
            }

            // One non-blank address in any of To, CC or Bcc is enough; a message with only a Bcc
            // recipient passes.
            if (!(
                    mailMessage.To?.Any(a => !string.IsNullOrWhiteSpace(a.Address)) == true ||
                    mailMessage.CC?.Any(a => !string.IsNullOrWhiteSpace(a.Address)) == true ||
                    mailMessage.Bcc?.Any(a => !string.IsNullOrWhiteSpace(a.Address)) == true)) {
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil kein Empfänger vorhanden ist.", "Recipient");
                ok = false;
            }

            // Combines the local checks with validation.Ok; with a null validation only the local
            // checks count.
            return ok && (validation?.Ok ?? true);
        }

        /// <summary>
        /// Immer nur eine 1 Mail senden, damit das Protokoll sauber bleibt und jede Mail einzeln nachverfolgt werden kann.
        /// Diese wird im bearbeitung in einer Connection (irgendwann mal gelernt) gesendet, mehrere Mails in einer Verbindung geht nicht.
        /// </summary>
        public static bool SingleMailSend(SmtpConfig config,
                                          MailMessage mailMessage,
                                          IValidation validation) {
            // A local validation is created when none is passed, so the Fail calls and the final
            // Ok check can run; the caller then only sees the bool.
            if (validation == null)
                validation = new Validation();

            // These two returns happen before the protocol text is built, so no protocol block is
            // written and the message is not disposed on these paths.
            if (config == null) {
                validation.Fail("Smtp", "Keine Smtp-Config vorhanden.");
                return false;
            }

            if (mailMessage == null) {
                validation.Fail("Email", "Keine Mail vorhanden.");
                return false;
            }

            bool writeProtocol = !String.IsNullOrWhiteSpace(config?.ProtocolFile);
            // The header is captured before sending, while the message is still undisposed and
            // readable.
            StringBuilder logmail = LogMailHead(config, mailMessage);
            bool retval = false;

            try {
                // When the pre-checks fail, the validation messages go into the protocol and a
                // warning is logged; the finally block still writes the protocol and disposes the
                // message.
                if (!CanSend(config, mailMessage, validation)) {
                    AppendValidationErrors(logmail, validation);
                    BRARETIA.IO.Log.Log.Warning("SendMail can not send", logmail.ToString());
                    return false;
                }

                // Any exception escaping SendWithRetry is recorded as a send error, and retval
                // stays false.
                try {
                    retval = SendWithRetry(config, mailMessage, logmail, validation);
                }
                catch (Exception ex) {
                    string error = "Unerwarteter Fehler beim Senden der Mail: " + ex.Message;
                    AppendSendError(logmail, validation, error, ex);
                }

                // Success needs both a true send result and validation.Ok.
                return retval && validation.Ok;
            }
            finally {
                // Runs on every return after the header was built, so an early failure, a failed
                // send and a success each leave one protocol block.
                if (writeProtocol)
                    WriteToProtocolFile(config.ProtocolFile, logmail.ToString());
                // The message is disposed here on every outcome, so callers must not reuse it or
                // its attachments after this call.
                try { mailMessage?.Dispose(); } catch { /* ignorieren */ }
            }
        }

        /// <summary>
        /// Sends one message, creating and disposing a new client for each attempt. Permanent
        /// errors return false at once; transient ones are retried up to MaxSendingRetries more
        /// times, giving at most maxRetries + 1 attempts. Each outcome is appended to logmail.
        /// </summary>
        private static bool SendWithRetry(SmtpConfig config, MailMessage mailMessage, StringBuilder logmail, IValidation validation) {
            // Negative settings count as zero: one attempt and no retry.
            int maxRetries = Math.Max(0, config.MaxSendingRetries);
            int attempt = 0;
            while (true) {
                try {
                    // A null client means the config was rejected; the reasons are already in
                    // validation and are copied to the protocol without retrying.
                    using (SmtpClient client = GetSmtpClient(config, validation)) {
                        if (client == null) {
                            AppendValidationErrors(logmail, validation);
                            return false;
                        }
                        client.Send(mailMessage);
                    }
                    // Example: success with attempt == 2 logs "ok (3. try)".
                    logmail.AppendLine(attempt == 0 ? "--------------- ok ---------------" : $"---------- ok ({attempt + 1}. try) -----------");
                    logmail.AppendLine("==================================");
                    return true;
                }
                catch (Exception ex) {
                    string to = mailMessage?.To != null ? string.Join("; ", mailMessage.To.Select(t => t?.Address)) : string.Empty;
                    string error = $"Windowsfehler beim Senden der Mail To='{to}' Subject='{mailMessage?.Subject ?? string.Empty}': {ex.Message}";

                    // Permanent errors are recorded once and end the loop; only transient ones
                    // also produce a warning log entry.
                    if (!IsTransient(ex)) {
                        AppendSendError(logmail, validation, error, ex);
                        return false;
                    }

                    logmail.AppendLine($"---- transient error ({attempt + 1}. try) ----");
                    logmail.AppendLine(error);
                    BRARETIA.IO.Log.Log.Warning(error, ex);
                    // Example with maxRetries 2: attempts 0, 1 and 2 run; the third failure has
                    // attempt == 2 and ends with "nach 2 Wiederholungen".
                    if (attempt >= maxRetries) {
                        AppendSendError(logmail, validation, $"{error} (endgültig nach {maxRetries} Wiederholungen)", ex);
                        return false;
                    }

                    attempt++;
                    // Linear wait capped at one minute: 10 s, 20 s, 30 s and so on, reaching 60 s
                    // from the sixth retry. Thread.Sleep blocks the calling thread for the whole
                    // wait.
                    int delaySeconds = Math.Min(60, 10 * attempt);
                    logmail.AppendLine($"retry in {delaySeconds}s ...");
                    Thread.Sleep(TimeSpan.FromSeconds(delaySeconds));
                }
            }
        }

        /// <summary>
        /// Fehler, die beim erneuten Versuch erfolgreich sein können (Timeout, DNS-/Verbindungs- und 4xx-Antworten).
        /// Permanente Fehler (z.B. unzustellbarer Empfänger, 5xx) werden direkt protokolliert.
        /// </summary>
        private static bool IsTransient(Exception ex) {
            // Order matters: SmtpFailedRecipientsException derives from SmtpException and must
            // match first, or a 4xx status would make a bad-recipient error retryable. Only
            // SmtpException status codes 400 to 499 count as temporary. IO and socket errors are
            // always retried, also when SmtpClient wraps them, and every other exception is final.
            return ex switch {
                SmtpFailedRecipientsException => false,
                SmtpException { InnerException: IOException or SocketException } => true,
                SmtpException se => (int)se.StatusCode >= 400 && (int)se.StatusCode < 500,
                IOException => true,
                SocketException => true,
                _ => false
            };
        }

        /// <summary>
        /// Writes the protocol header: server settings, timestamp, sender, all recipients, subject,
        /// named headers and the full body. A null config gives empty values through the ?. chains.
        /// </summary>
        private static StringBuilder LogMailHead(SmtpConfig config, MailMessage mailMessage) {
            StringBuilder res = new StringBuilder();

            res.AppendLine("========== Sending Mail ==========");
            res.AppendLine("-------------- smtp --------------");
            res.AppendLine($"smtp:    '{config?.Server}'");
            res.AppendLine($"user:    '{config?.Username}'");
            // Only whether a password exists is written, as "***", never its value.
            res.AppendLine($"pwd:     '{(string.IsNullOrEmpty(config?.Password) ? string.Empty : "***")}'");
            res.AppendLine($"ssl:     '{config?.EnableSsl.ToString().ToLower()}'");
            res.AppendLine("-------------- head --------------");
            // Local time, day first, e.g. "05.03.2024 14:07:09" style.
            res.AppendLine($"date:    '{DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")}'");

            if (mailMessage == null) {
                res.AppendLine("mail:    null");
            }
            else {
                res.AppendLine($"from:    '{mailMessage.From}'");

                string toAbsList = string.Join("; ", mailMessage.To.Select(t => t.Address));
                res.AppendLine($"to:      '{toAbsList}'");

                string ccAbsList = string.Join("; ", mailMessage.CC.Select(t => t.Address));
                res.AppendLine($"cc:      '{ccAbsList}'");

                string bccAbsList = string.Join("; ", mailMessage.Bcc.Select(t => t.Address));
                res.AppendLine($"bcc:     '{bccAbsList}'");

                res.AppendLine($"subject: '{mailMessage.Subject}'");

                // {0,-9} left-aligns key plus colon in nine characters; "X-Id:" (5 characters)
                // gets four padding spaces, and longer keys are not cut.
                if (mailMessage.Headers.HasKeys()) {
                    foreach (string key in mailMessage.Headers.AllKeys) {
                        if (!string.IsNullOrEmpty(key)) {
                            res.AppendLine(string.Format("{0,-9} '{1}'", key + ":", mailMessage.Headers[key]));
                        }
                    }
                }

                res.AppendLine("-------------- body --------------");
                // The body is written unabridged, so the protocol grows by the full body size of
                // each mail.
                res.AppendLine(mailMessage.Body);
            }

            return res;
        }

        /// <summary>
        /// Copies the message of each entry in validation.FailList between an error separator and
        /// the closing separator.
        /// </summary>
        private static void AppendValidationErrors(StringBuilder logmail, IValidation validation) {
            logmail.AppendLine("-------------- error -------------");
            foreach (var validationEntry in validation.FailList)
                logmail.AppendLine(validationEntry.Message);
            logmail.AppendLine("==================================");
        }

        /// <summary>
        /// Records one failure in three places: validation (short text, plus the full exception
        /// when FullValidation is set), the protocol with the full exception text, and the error
        /// log. It also closes the protocol block.
        /// </summary>
        private static void AppendSendError(StringBuilder logmail, IValidation validation, string error, Exception exception) {
            validation.Fail("Email", error);
            if (FullValidation)
                validation.Fail("Exception", exception.ToString());

            logmail.AppendLine("-------------- error -------------");
            logmail.AppendLine(error);
            logmail.AppendLine("Exception:");
            logmail.AppendLine(exception.ToString());
            logmail.AppendLine("==================================");
            BRARETIA.IO.Log.Log.Error("SendMail-Exception", exception);
        }

        /// <summary>
        /// Same behaviour as SingleMailSend, including disposal of the message.
        /// </summary>
        public static bool SendMail(SmtpConfig config,
                                    MailMessage mailMessage,
                                    IValidation validation) {
            return SingleMailSend(config, mailMessage, validation);
        }

        /// <summary>
        /// Sends a list of messages through one shared client, tagging each result with "i/count".
        /// A failing message does not stop the others; each message is disposed after its attempt
        /// and the client at the end. The result is validation.Ok rather than a local flag.
        /// </summary>
        [Obsolete("Stattdessen die SendMail(SmtpConfig, MailMessage, IValidation)- / SingleMailSend-Variante mit SmtpConfig verwenden.")]
        public static bool SendMail(string smtpServer,
                                    string smtpUsername,
                                    string smtpPassword,
                                    bool smtpEnableSsl,
                                    string smtpProtocolFile,
                                    List<MailMessage> mailMessageList,
                                    IValidation validation) {
            if (validation == null)
                validation = new Validation();

            // Here only null or empty means no protocol; a whitespace-only path is still
            // attempted, unlike SingleMailSend's IsNullOrWhiteSpace test.
            bool writeProtocol = !String.IsNullOrEmpty(smtpProtocolFile);
            // One numbered head and body section per message is built before anything is sent.
            StringBuilder logmail = LogMailHead(smtpServer, smtpUsername, smtpPassword, smtpEnableSsl, mailMessageList);

            // On a failed pre-check, the protocol and a warning are written and the method returns
            // without sending.
            if (!CanSend(smtpServer, smtpUsername, smtpPassword, smtpEnableSsl, mailMessageList, validation)) {
                // logmail vorbereiten
                logmail.AppendLine("-------------- error -------------");
                foreach (var validationEntry in validation.FailList)
                    logmail.AppendLine(validationEntry.Message);
                logmail.AppendLine("==================================");

                // protkoll file schreiben
                if (writeProtocol)
                    WriteToProtocolFile(smtpProtocolFile, logmail.ToString());

                // log eintrag machen
                BRARETIA.IO.Log.Log.Warning("SendMail can not send", logmail.ToString());

                // validation.Ok is returned, not false, so the caller's check of the result and of
                // validation decides.
                return validation.Ok;
            }

            // es geht los
            try {
                // client vom server holen
                SmtpClient client = GetSmtpClient(smtpServer, smtpUsername, smtpPassword, smtpEnableSsl, validation);

                try {
                    // alle Mails na verschicken
                    int countMails = mailMessageList?.Count ?? 0;
                    // i + 1 appears in every log line, so each result matches the numbered head
                    // section of the same message.
                    for (int i = 0; i < countMails; i++) {
                        MailMessage mailMessage = mailMessageList[i];

                        try {
                            // Every message goes through the same client object; after an
                            // exception the loop continues with the next message.
                            client.Send(mailMessage);
                            logmail.AppendLine($"-------------- ok ({i + 1}/{countMails}) ----------------");
                        }
                        catch (Exception ex) {
                            // Empfänger / Betreff ermitteln
                            string toAbsList = mailMessage?.To != null
                                ? string.Join("; ", mailMessage.To.Select(t => t?.Address))
                                : string.Empty;
                            string subject = mailMessage?.Subject ?? string.Empty;

                            // Fehlertext
                            string error = $"Windowsfehler beim Senden der Mail ({i + 1}) To='{toAbsList}' Subject='{subject}': {ex.Message}";
                            validation?.Fail("Email", error);
                            if (FullValidation)
                                validation?.Fail("Exception", ex.ToString());

                            logmail.AppendLine($"-------------- error ({i + 1}/{countMails}) -------------");
                            logmail.AppendLine(error);
                            logmail.AppendLine("Exception:");
                            logmail.AppendLine(ex.ToString());

                            // log eintrag
                            BRARETIA.IO.Log.Log.Error($"SendMail-Exception ({i + 1}/{countMails}) To='{toAbsList}' Subject='{subject}'", ex);
                        }
                        finally {
                            // Mail freigeben, falls vorhanden
                            try { mailMessage?.Dispose(); } catch { /* ignorieren */ }
                        }
                    }
                }
                finally {
                    // Client freigeben
                    try { client?.Dispose(); } catch { /* ignorieren */ }
                }

                // One closing separator for the whole batch, after the loop.
                logmail.AppendLine("==================================");
            }
            catch (Exception ex) {
                //------------------------------
                // Fehler vom Windows
                //------------------------------
                string fehler = "Windowsfehler beim Senden der Mail: " + ex.Message;
                validation?.Fail("Email", fehler);

                if (FullValidation)
                    validation?.Fail("Exception", ex.ToString());

                // logmail vorbereiten
                logmail.AppendLine("-------------- error -------------");
                logmail.AppendLine(fehler);
                logmail.AppendLine("Exception:");
                logmail.AppendLine(ex.ToString());
                logmail.AppendLine("==================================");

                // log eintrag
                BRARETIA.IO.Log.Log.Error("SendMail-Exception", ex);
            }

            // Protokolldatei schreiben
            if (writeProtocol) WriteToProtocolFile(smtpProtocolFile, logmail.ToString());

            // Exceptions from individual messages are not rethrown; they show up only through
            // validation.
            return validation.Ok;
        }

        /// <summary>
        /// Protoll-Datei schreiben (synchronisiert je Dateipfad)
        /// </summary>
        /// <param name="protocolFile"></param>
        /// <param name="text"></param>
        public static void WriteToProtocolFile(string protocolFile, string text) {
            // Resolves the path, then appends the text under a lock per canonical full path, so
            // threads of this process writing the same file do not interleave. Any failure,
            // including Path.GetFullPath rejecting a null or empty path, is only logged; the
            // caller gets no signal.
            string fullBasePath = protocolFile;

            try {
                // Bereits mit "%FILES_BASE_PATH%" etc. auflösen, wenn nötig
                if (!string.IsNullOrEmpty(protocolFile))
                    fullBasePath = Tools.GetFullBasePath(protocolFile, false);

                // Kanonischen Schlüssel erzeugen, damit gleiche Dateien gleiches Lock nutzen
                fullBasePath = Path.GetFullPath(fullBasePath);

                // Jedes File hat eigenes Lock-Objekt
                var gate = _locks.GetOrAdd(fullBasePath, _ => new object());

                // The lock coordinates threads of this process only; File.AppendAllText opens and
                // closes the file on each call.
                lock (gate) {
                    // AppendAllText legt die Datei an, falls sie noch nicht existiert
                    File.AppendAllText(fullBasePath, text, Encoding.UTF8);
                }
            }
            catch (Exception ex) {
                // The logged path is whatever value fullBasePath had reached, e.g. still the raw
                // input if Tools.GetFullBasePath threw.
                BRARETIA.IO.Log.Log.Error("WriteToProtocolFile-Exception: " + fullBasePath, ex);
            }
        }

        /// <summary>
        /// Mail bauen aus Mailinfos
        /// </summary>
        public static MailMessage? BuildMessage(
            string mailFrom,
            List<string> mailToList,
            List<string> mailCcList,
            List<string> mailBccList,
            string mailSubject,
            string mailBody,
            List<Attachment> mailAttachmentList,
            IValidation validation) {

            // Same as the full overload with no additional headers.
            return BuildMessage(mailFrom, mailToList, mailCcList, mailBccList, mailSubject, mailBody, null, mailAttachmentList, validation);
        }

        /// <summary>
        /// Mail bauen aus Mailinfos
        /// </summary>
        public static MailMessage? BuildMessage(
            string mailFrom,
            List<string> mailToList,
            List<string> mailCcList,
            List<string> mailBccList,
            string mailSubject,
            string mailBody,
            NameValueCollection mailAdditionalHeaders,
            List<Attachment> mailAttachmentList,
            IValidation validation) {

            // Builds a plain-text UTF-8 message. Any exception, such as an invalid sender or
            // recipient, becomes a validation entry and an error log entry and returns null, so
            // callers must check for null.
            try {
                //------------------------------
                // Mail bauen
                //------------------------------
                MailMessage mailMessage = new MailMessage();

                // unicode
                mailMessage.BodyEncoding = Encoding.UTF8;
                mailMessage.SubjectEncoding = Encoding.UTF8;

                // from
                mailMessage.From = new MailAddress(mailFrom);

                // to
                if (mailToList != null && mailToList.Any()) {
                    // Null or empty entries are skipped; one invalid address ends the whole build
                    // with a FormatException that names the field and the address.
                    foreach (var item in mailToList) {
                        // Falls ein Empfänger ungültig ist, werfen wir einen Fehler.
                        if (!string.IsNullOrEmpty(item)) {
                            try {
                                // MailAddressCollection.Add(string) accepts a comma-separated
                                // list, so one item can add several recipients.
                                mailMessage.To.Add(item);
                            }
                            catch (FormatException ex) {
                                throw new FormatException("Ungültige E-Mail-Adresse im Feld TO: " + item, ex);
                            }
                        }
                    }
                }

                // cc
                if (mailCcList != null && mailCcList.Any()) {
                    foreach (var item in mailCcList) {
                        // Falls ein Empfänger ungültig ist, werfen wir einen Fehler.
                        if (!string.IsNullOrEmpty(item)) {
                            try {
                                mailMessage.CC.Add(item);
                            }
                            catch (FormatException ex) {
                                throw new FormatException("Ungültige E-Mail-Adresse im Feld CC: " + item, ex);
                            }
                        }
                    }
                }

                // bcc
                if (mailBccList != null && mailBccList.Any()) {
                    foreach (var item in mailBccList) {
                        // Falls ein Empfänger ungültig ist, werfen wir einen Fehler.
                        if (!string.IsNullOrEmpty(item)) {
                            try {
                                mailMessage.Bcc.Add(item);
                            }
                            catch (FormatException ex) {
                                throw new FormatException("Ungültige E-Mail-Adresse im Feld BCC: " + item, ex);
                            }
                        }
                    }
                }


                // subject
                mailMessage.Subject = mailSubject;

                // body
                mailMessage.IsBodyHtml = false;
                // The body is always sent as plain text, regardless of its content.
                mailMessage.Body = mailBody;

                // Zusätzliche Header hinzufügen
                if (mailAdditionalHeaders != null) {
                    // NameValueCollection.Add merges all given entries into the message headers.
                    mailMessage.Headers.Add(mailAdditionalHeaders);
                }

                // anhang
                if (mailAttachmentList != null) {
                    // Null attachments are skipped; the others are added to the message and are
                    // disposed together with it.
                    mailAttachmentList.Where(a => a != null).ToList().ForEach(attachment => mailMessage.Attachments.Add(attachment));
                }

                return mailMessage;
            }
            catch (Exception ex) {
                // The short text holds only ex.Message; the full exception goes to validation only
                // when FullValidation is set.
                string fehler = "Fehler beim Bauen der Mail: " + ex.Message;
                validation?.Fail("Email", fehler);

                if (FullValidation)
                    validation?.Fail("Exception", ex.ToString());

                // log eintrag
                BRARETIA.IO.Log.Log.Error("SendMail-Exception", ex);

                return null;
            }
        }

        #region private

        /// <summary>
        /// Creates a client only to test the server string and stops at the first problem found,
        /// returning validation.Ok instead of false. Only From and To are checked; CC and Bcc do
        /// not count as recipients here.
        /// </summary>
        [Obsolete("Stattdessen CanSend-Variante mit SmtpConfig verwenden.")]
        private static bool CanSend(
                                    string smtpServer,
                                    string smtpUsername,
                                    string smtpPassword,
                                    bool smtpEnableSsl,
                                    List<MailMessage> mailMessageList,
                                    IValidation validation) {
            // client holen
            SmtpClient client = GetSmtpClient(smtpServer, smtpUsername, smtpPassword, smtpEnableSsl, validation);

            // konnte client nicht holen
            if (client == null) {
                // Adds a second entry after the one GetSmtpClient already added for an empty
                // server.
                validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil der Smtp-Client '" + smtpServer + "' nicht vorhanden ist.", "SmtpClient");
                return validation.Ok;
            }

            // alle Mails na verschicken
            foreach (MailMessage mailMessage in mailMessageList) {
                // A null entry in the list stops the whole check, so no message of the batch is
                // sent.
                if (mailMessage == null) {
                    validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil Email nicht vorhanden ist.", "Mail");
                    return validation.Ok;
                }

                // check from
                if (mailMessage.From == null || string.IsNullOrEmpty(mailMessage.From.Address)) {
                    validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil kein Absender vorhanden ist.", "From");
                    return validation.Ok;
                }

                // check to
                if (mailMessage.To.IsNullOrEmpty()) {
                    validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil kein Empfänger vorhanden ist.", "Recipient");
                    return validation.Ok;
                }
                // check to recipient
                foreach (MailAddress address in mailMessage.To) {
                    // Any To entry with an empty address rejects the message, even when other To
                    // entries are valid.
                    if (string.IsNullOrEmpty(address.Address)) {
                        validation?.Fail("Smtp", "E-Mail kann nicht verschickt werden, weil kein Empfänger vorhanden ist.", "Recipient");
                        return validation.Ok;
                    }
                }
            }

            return validation.Ok;
        }

        /// <summary>
        /// Header variant for one mail given as plain strings; same layout as the config variant
        /// but without CC, Bcc and header lines.
        /// </summary>
        private static StringBuilder LogMailHead(string smtpServer,
                                                 string smtpUsername,
                                                 string smtpPassword,
                                                 bool smtpEnableSsl,
                                                 string mailFrom,
                                                 string mailRecipient,
                                                 string mailSubject,
                                                 string mailBody) {
            StringBuilder res = new StringBuilder();

            res.AppendLine("========== Sending Mail ==========");

            res.AppendLine("-------------- smtp --------------");
            res.AppendLine($"smtp:    '{smtpServer}'");
            res.AppendLine($"user:    '{smtpUsername}'");
            res.AppendLine($"pwd:     '{(string.IsNullOrEmpty(smtpPassword) ? string.Empty : "***")}'");
            res.AppendLine($"ssl:     '{smtpEnableSsl.ToString().ToLower()}'");

            res.AppendLine("-------------- head --------------");
            res.AppendLine($"date:    '{DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")}'");
            res.AppendLine($"from:    '{mailFrom}'");
            res.AppendLine($"to:      '{mailRecipient}'");
            res.AppendLine($"subject: '{mailSubject}'");

            res.AppendLine("-------------- body --------------");
            res.AppendLine(mailBody);

            return res;
        }

        /// <summary>
        /// List variant: one numbered head and body section per message, with the date repeated in
        /// each section.
        /// </summary>
        private static StringBuilder LogMailHead(
                                                 string smtpServer,
                                                 string smtpUsername,
                                                 string smtpPassword,
                                                 bool smtpEnableSsl,
                                                 List<MailMessage> mailMessageList) {
            StringBuilder res = new StringBuilder();

            res.AppendLine("========== Sending Mail ==========");

            res.AppendLine("-------------- smtp --------------");
            res.AppendLine($"smtp:    '{smtpServer}'");
            res.AppendLine($"user:    '{smtpUsername}'");
            res.AppendLine($"pwd:     '{(string.IsNullOrEmpty(smtpPassword) ? string.Empty : "***")}'");
            res.AppendLine($"ssl:     '{smtpEnableSsl.ToString().ToLower()}'");

            int mailIndex = 0;
            // A null message gets a "mail: null" line and its number, so later indexes still match
            // the send loop.
            foreach (MailMessage mailMessage in mailMessageList) {
                mailIndex++;
                res.AppendLine("-------------- head (" + mailIndex.ToString() + ")-----------");
                res.AppendLine($"date:    '{DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")}'");

                if (mailMessage == null) {
                    res.AppendLine("mail:    null");
                    continue;
                }

                res.AppendLine($"from:    '{mailMessage.From}'");

                string toAbsList = string.Join("; ", mailMessage.To.Select(t => t.Address));
                res.AppendLine($"to:      '{toAbsList}'");

                string ccAbsList = string.Join("; ", mailMessage.CC.Select(t => t.Address));
                res.AppendLine($"cc:      '{ccAbsList}'");

                string bccAbsList = string.Join("; ", mailMessage.Bcc.Select(t => t.Address));
                res.AppendLine($"bcc:     '{bccAbsList}'");

                res.AppendLine($"subject: '{mailMessage.Subject}'");

                // Zusätzliche Header im Protokoll anzeigen
                if (mailMessage.Headers.HasKeys()) {
                    res.AppendLine($"------- additional headers ({mailIndex})----");
                    foreach (string key in mailMessage.Headers.AllKeys) {
                        if (!string.IsNullOrEmpty(key)) {
                            string value = mailMessage.Headers[key];
                            string headerLine = string.Format(
                                "{0,-9} '{1}'",
                                key + ":",
                                value
                            );
                            res.AppendLine(headerLine);
                        }
                    }
                }

                res.AppendLine($"-------------- body ({mailIndex})-----------");
                res.AppendLine(mailMessage.Body);
            }

            // For an empty list, one head section with "mails: null" shows that no mail was given.
            if (mailIndex == 0) {
                res.AppendLine("-------------- head --------------");
                res.AppendLine($"date:    '{DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")}'");
                res.AppendLine("mails:   null");
            }

            return res;
        }

        #endregion private
    }
}
