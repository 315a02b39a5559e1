/*
 * Sends collected files by SMTP to the recipients of one address row, and sends plain error
 * reports to administrators. SentMail gets a connected, authenticated client from GetEmailClient
 * and builds the subject and HTML body from the row or the configuration for the folder type. It
 * then attaches each key file that still exists, with its related files, either directly or packed
 * into a temporary zip beside the file. The message goes out through SendMessage only when it
 * carries at least one attachment, after which DisposeMessage frees the parts and deletes the
 * temporary zips. Failures are written to Log and appended to the shared static LastErrorsLog,
 * which ClearLog resets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using MailKit;
using MailKit.Net.Smtp;
using MimeKit;
using MimeKit.Utils;

namespace ZallaDor.DphSender
{
    /// <summary>
    /// Holds static helpers only; the one piece of state is LastErrorsLog, shared by every caller,
    /// so text from successive sends keeps piling up until ClearLog replaces it.
    /// </summary>
    class MailProvider
    {
        public static StringBuilder LastErrorsLog { get; set; }

        /// <summary>
        /// Makes sure LastErrorsLog is non-null before any method appends to it or LastErrors reads
        /// it.
        /// </summary>
        static MailProvider()
        {
            ClearLog();
        }

        public static void ClearLog()
        {
            LastErrorsLog = new StringBuilder();
        }

        /// <summary>
        /// Returns the text gathered so far as a new string, so later appends do not change a value
        /// already read.
        /// </summary>
        public static string LastErrors
        {
            get
            {
                return LastErrorsLog.ToString();
            }
        }

        /// <summary>
        /// Connects to smtpServer on PortSSL when useSSL is true, otherwise on Port, passing useSSL
        /// as the SSL flag, then authenticates. A failure in either step is logged and yields null
        /// instead of an exception, so every caller must test the result for null.
        /// </summary>
        public static SmtpClient GetEmailClient(string smtpServer, string smtpUser, string smtpPass, bool useSSL)
        {
            Log.Write(LogTypes.trace, string.Format("Vytvářím SMTP klienta - server: {0}, port: {1}, zabezpečení: {2}", smtpServer, useSSL ? AppConfig.Konfigurace.PortSSL : AppConfig.Konfigurace.Port, useSSL ? "SSL" : "ne"));
            try
            {
                SmtpClient emailClient = new SmtpClient();
                emailClient.Connect(smtpServer, useSSL ? AppConfig.Konfigurace.PortSSL : AppConfig.Konfigurace.Port, useSSL);
                emailClient.Authenticate(smtpUser, smtpPass);
                return emailClient;
            }
            catch (Exception ex)
            {
                Log.Write(LogTypes.error, string.Format("Nepodařilo se vytvořit SMTP klienta: - {0}", ex.Message));
                Log.Write(LogTypes.trace, string.Format("Podrobnosti: - {0}", ex.ToString()));
                // Each LastErrorsLog entry has the same shape: date, time and the method name on
                // one line, then the message, then a blank line.
                LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- GetEmailClient");
                LastErrorsLog.AppendFormat("Nepodařilo se vytvořit SMTP klienta: - {0}", ex.Message);
                LastErrorsLog.AppendLine(Environment.NewLine);
            }
            return null;
        }

        /// <summary>
        /// Returns true only when SendMessage reports success; a missing client, a message with no
        /// attachments, or an exception while building the message all give false. doZip is the
        /// caller's default and may be overridden for the folder type by the address row. Each key
        /// of soubory is a main file, and its value lists the related files sent with it.
        /// </summary>
        public static bool SentMail(Dictionary<FileInfoExt, List<FileInfoExt>> soubory, DataSetAdresy.AdresaRow adresa,
            bool doZip, bool renameFiles, FolderTypes messageType)
        {
            using (var emailClient = GetEmailClient(AppConfig.Konfigurace.SmtpServer,
                                                    AppConfig.Konfigurace.UserLogin,
                                                    AppConfig.Konfigurace.UserPassword,
                                                    AppConfig.Konfigurace.EnableSSL))
            {
                if (emailClient != null)
                {
                    try
                    {
                        MimeMessage email = new MimeMessage();
                        // The configured sender is used as both the display name and the address.
                        email.From.Add(new MailboxAddress(AppConfig.Konfigurace.EmailSender, AppConfig.Konfigurace.EmailSender));
                        email.Priority = MessagePriority.Urgent;

                        // Subject and body are built before AddMessage renames any file, so the
                        // attachment table lists the names the files had on entry, including key
                        // files that are later skipped as missing.
                        BodyBuilder builder = AddMessageSubjectAndContent(soubory, email, adresa, messageType);

                        #region Check if zip
                        // Any exception while reading a row column here leaves doZip as passed,
                        // and the send continues.
                        try
                        {
                            // The row's column for the folder type overrides doZip only when it
                            // reads "true" or "false" in any letter case; empty text or other
                            // values such as "1" keep the argument. Error has no case, so it also
                            // keeps the argument.
                            switch (messageType)
                            {
                                case FolderTypes.Dovoz:
                                    if (!string.IsNullOrEmpty(adresa.ZipDovoz))
                                    {
                                        if (adresa.ZipDovoz.ToLower() == "true" || adresa.ZipDovoz.ToLower() == "false")
                                        {
                                            doZip = adresa.ZipDovoz.ToLower() == "true";
                                        }
                                    }
                                    break;
                                case FolderTypes.Vývoz:
                                    if (!string.IsNullOrEmpty(adresa.ZipVyvoz))
                                    {
                                        if (adresa.ZipVyvoz.ToLower() == "true" || adresa.ZipVyvoz.ToLower() == "false")
                                        {
                                            doZip = adresa.ZipVyvoz.ToLower() == "true";
                                        }
                                    }
                                    break;
                                case FolderTypes.Tranzit:
                                    if (!string.IsNullOrEmpty(adresa.ZipTranzit))
                                    {
                                        if (adresa.ZipTranzit.ToLower() == "true" || adresa.ZipTranzit.ToLower() == "false")
                                        {
                                            doZip = adresa.ZipTranzit.ToLower() == "true";
                                        }
                                    }
                                    break;
                                case FolderTypes.Ostatní:
                                    if (!string.IsNullOrEmpty(adresa.ZipOstatni))
                                    {
                                        if (adresa.ZipOstatni.ToLower() == "true" || adresa.ZipOstatni.ToLower() == "false")
                                        {
                                            doZip = adresa.ZipOstatni.ToLower() == "true";
                                        }
                                    }
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        #endregion

                        // Gathers one indented line per attached file or zip; it is written to the
                        // trace log on success and to LastErrorsLog on a failed send, and
                        // AddMessage appends to it by ref.
                        string log = "";
                        foreach (var soubor in soubory.Keys)
                        {
                            // Files that have vanished since they were collected are skipped
                            // without a log entry. A failure for one file is logged and the loop
                            // moves on, so a message can go out carrying only some of the files.
                            if (File.Exists(soubor.File.FullName))
                            {
                                try
                                {
                                    AddMessage(soubory, doZip, renameFiles, email, builder, ref log, soubor);
                                }
                                catch (Exception ex)
                                {
                                    Log.Write(LogTypes.error, string.Format("Při přípravě zprávy k odeslání na příjemce \"{0}\", nastala následující chyba: {1}", adresa.Mail, ex.Message));
                                    Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                                    LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- MailProvider");
                                    LastErrorsLog.AppendFormat("Při přípravě zprávy k odeslání na příjemce \"{0}\", nastala následující chyba: {1}", adresa.Mail, ex.Message);
                                    LastErrorsLog.AppendLine(Environment.NewLine);
                                }
                            }
                        }

                        // Body must be set here because MimeMessage.Attachments enumerates the
                        // parts of Body; without it the check below finds nothing and no mail is
                        // sent.
                        email.Body = builder.ToMessageBody();
                        try
                        {
                            try
                            {
                                bool exist = false;
                                // Sends only if at least one part is an attachment. When every
                                // file was skipped or failed, control passes through the finally
                                // block and then to return false.
                                foreach (var attachement in email.Attachments)
                                {
                                    exist |= attachement.IsAttachment;
                                }
                                if (exist)
                                {
                                    return SendMessage(adresa, emailClient, builder, email, log);
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        finally
                        {
                            // Runs on every path, including the return from SendMessage, so
                            // temporary zips are deleted and the connection is closed even after a
                            // failed send.
                            DisposeMessage(soubory, email);
                            if (emailClient.IsConnected)
                            {
                                // Disconnect(true) sends QUIT before closing; the using block then
                                // disposes the client.
                                emailClient.Disconnect(true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached by failures while building the subject, the table or the body,
                        // and by anything rethrown from the send block; nothing is sent in that
                        // case and false is returned.
                        Log.Write(LogTypes.error, string.Format("Při přípravě zprávy k odeslání nebo při odesílání nastala následující chyba: {0}", ex.Message));
                        Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                        LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- SentMail");
                        LastErrorsLog.AppendFormat("Při přípravě zprávy k odeslání nebo při odesílání nastala následující chyba: {0}{1}", Environment.NewLine, ex.Message);
                        LastErrorsLog.AppendLine(Environment.NewLine);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Releases the attachment parts and the message, then deletes the zip that AddMessage
        /// would have created for each key file, whether or not zipping was used. The two phases
        /// have separate handlers, so a failure while disposing does not stop the deletion.
        /// </summary>
        private static void DisposeMessage(Dictionary<FileInfoExt, List<FileInfoExt>> soubory, MimeMessage message)
        {
            try
            {
                foreach (var attachement in message.Attachments)
                {
                    attachement.Dispose();
                }

                message.Dispose();
            }
            catch (Exception ex)
            {
                Log.Write(LogTypes.error, string.Format("Při pokusu uvolnit přílohy po odeslání zprávy došlo k následující chybě: {0}", ex.Message));
                Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- DisposeMessage");
                LastErrorsLog.AppendFormat("Při pokusu uvolnit přílohy po odeslání zprávy došlo k následující chybě: {0}", ex.Message);
                LastErrorsLog.AppendLine(Environment.NewLine);
            }

            try
            {
                foreach (var soubor in soubory.Keys)
                {
                    // Uses the same naming rule as AddMessage and the same FileInfo, so after a
                    // rename the ".dph" name is used in both places: a Dovoz file a.xml renamed
                    // earlier gives "Dovoz a.xml.dph.zip" in the file's folder.
                    string zip = Path.Combine(soubor.File.DirectoryName, string.Format("{0} {1}.zip", soubor.MessageType.ToString(), soubor.File.Name));
                    if (File.Exists(zip))
                    {
                        File.Delete(zip);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(LogTypes.error, string.Format("Při pokusu odstranit dočasné zip soubory po odeslání zprávy došlo k následující chybě: {0}", ex.Message));
                Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- DisposeMessage");
                LastErrorsLog.AppendFormat("Při pokusu odstranit dočasné zip soubory po odeslání zprávy došlo k následující chybě: {0}", ex.Message);
                LastErrorsLog.AppendLine(Environment.NewLine);
            }
        }

        /// <summary>
        /// Sends content to semicolon-separated recipients. If no client can be made with SSL, it
        /// retries once without SSL on the plain Port; without SSL, a missing client gives false.
        /// Send failures return false and go only to Log, although a failed client creation is
        /// still recorded in LastErrorsLog by GetEmailClient.
        /// </summary>
        public static bool SendAdminMessage(string recipients, string content, bool enableSSL)
        {
            bool success = true;
            using (var emailClient = GetEmailClient(AppConfig.Konfigurace.SmtpServer,
                                                    AppConfig.Konfigurace.UserLogin,
                                                    AppConfig.Konfigurace.UserPassword,
                                                    enableSSL))
            {
                if (emailClient == null)
                {
                    if (enableSSL)
                    {
                        return SendAdminMessage(recipients, content, false);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // PrepareMessage runs outside the try, so an exception while building the
                    // message propagates to the caller after the using block disposes the client.
                    MimeMessage message = PrepareMessage(recipients, content);

                    try
                    {
                        emailClient.Send(message);
                        Log.Write(LogTypes.trace, string.Format("Na adresu(y) \"{0}\" odeslána informace ....", recipients));
                    }
                    catch (Exception ex)
                    {
                        success = false;
                        Log.Write(LogTypes.error, string.Format("Při odesílání na adresu(y) \"{0}\", nastala následující chyba: {1}", recipients, ex.Message));
                        Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                    }
                    finally
                    {
                        if (emailClient.IsConnected)
                        {
                            emailClient.Disconnect(true);
                        }
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Builds an urgent message with a fixed subject and two parts, plain text and HTML, that
        /// carry the same content.
        /// </summary>
        private static MimeMessage PrepareMessage(string recipients, string content)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(AppConfig.Konfigurace.EmailSender, AppConfig.Konfigurace.EmailSender));
            message.Priority = MessagePriority.Urgent;
            message.Subject = "DPHSender - Chyba při odesílání zpráv";

            Array.ForEach(recipients.Split(';'), recipient =>
            {
                message.To.Add(new MailboxAddress(recipient, recipient));
            });

            BodyBuilder builder = new BodyBuilder();

            builder.TextBody = string.Format("DPHSender - Chyba při odesílání zpráv!\r\n\r\n{0}\r\n", content);
            builder.HtmlBody = string.Format("<HTML><HEAD><TITLE>{0}</TITLE></HEAD><BODY style=\"font-family: Arial, Helvetica, sans-serif; font-size: 12px;\"><H3 style=\"color: #A30015;\">{0}</H3><p>{1}</p></BODY></HTML>",
                "DPHSender - Chyba při odesílání zpráv",
                content);

            message.Body = builder.ToMessageBody();
            return message;
        }

        private static bool SendMessage(DataSetAdresy.AdresaRow adresa, SmtpClient smtpClient,
            BodyBuilder builder, MimeMessage message, string log)
        {
            string[] recipients = adresa.Mail.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            bool success = true;
            Array.ForEach(recipients, recipient =>
            {
                message.To.Add(new MailboxAddress(recipient, recipient));
            });

            // Rebuilding Body from builder gives the message its final parts; the earlier
            // assignment in SentMail only fed the attachment check.
            message.Body = builder.ToMessageBody();

            try
            {
                smtpClient.Send(message);
                Log.Write(LogTypes.trace, string.Format("Na adresu(y) \"{2}\" odeslány následující soubory: {0}{1}", Environment.NewLine, log, adresa.Mail));
            }
            catch (Exception ex)
            {
                success = false;
                Log.Write(LogTypes.error, string.Format("Při odesílání na adresu(y) \"{0}\", nastala následující chyba: {1}", adresa.Mail, ex.Message));
                Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- SendMessage");
                LastErrorsLog.AppendFormat("Při odesílání na adresu(y) \"{0}\", nastala následující chyba: {1}", adresa.Mail, ex.Message);
                LastErrorsLog.AppendLine(Environment.NewLine);
                // The file list goes to LastErrorsLog under a "Soubory:" heading, so an error
                // report shows which files did not reach the recipients.
                log = "Soubory:" + Environment.NewLine + log;
                Log.Write(LogTypes.trace, log);
                LastErrorsLog.AppendLine(log);
            }
            return success;
        }

        /// <summary>
        /// Adds one key file and its related files to builder, either as separate attachments or
        /// packed into a single zip, and appends a line per entry to log. With renameFiles, the
        /// file is first moved to its own name plus ".dph"; FileInfo.MoveTo updates the instance,
        /// so every later path here and in DisposeMessage uses the new name.
        /// </summary>
        private static void AddMessage(Dictionary<FileInfoExt, List<FileInfoExt>> soubory, bool doZip, bool renameFiles, MimeMessage message, BodyBuilder builder, ref string log, FileInfoExt soubor)
        {
            if (renameFiles)
			{
				// The rename happens before any zipping and stays in place even if attaching fails
				// afterwards.
				soubor.File.MoveTo(soubor.File.FullName + ".dph");
			}
			
            if (doZip)
            {
                // The zip is placed beside the file and named from the folder type and the file
                // name, for example "Vývoz b.xml.zip"; ZipFile.Create creates the archive at that
                // path.
                string zip = Path.Combine(soubor.File.DirectoryName, string.Format("{0} {1}.zip", soubor.MessageType.ToString(), soubor.File.Name));
                using (var zipFile = ZipFile.Create(zip))
                {
                    try
                    {
                        zipFile.BeginUpdate();
                        try
                        {
                            // Entries are stored under bare file names, so folder structure is
                            // dropped. The log line starts with the first letter of the type name,
                            // for example "D a.xml" for Dovoz.
                            zipFile.Add(soubor.File.FullName, Path.GetFileName(soubor.File.FullName));
                            log += string.Format("     {0} {1}{2}", soubor.MessageType.ToString()[0], Path.GetFileName(soubor.File.Name), Environment.NewLine);
                        }
                        catch (Exception ex)
                        {
                            Log.Write(LogTypes.error, string.Format("Nepodařilo se zabalit soubor \"{0}\". Nastala následující chyba: {1}", Path.GetFileName(soubor.File.FullName), ex.Message));
                            Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                            LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- PrepareMessage");
                            LastErrorsLog.AppendFormat("Nepodařilo se zabalit soubor \"{0}\". Nastala následující chyba: {1}", Path.GetFileName(soubor.File.FullName), ex.Message);
                            LastErrorsLog.AppendLine(Environment.NewLine);
                        }

                        // The related list may be null in this branch; in that case only the key
                        // file is packed.
                        if (soubory[soubor] != null)
                        {
                            foreach (var attachement in soubory[soubor])
                            {
                                try
                                {
                                    zipFile.Add(attachement.File.FullName, Path.GetFileName(attachement.File.FullName));
                                    log += string.Format("     {0}{1}", Path.GetFileName(attachement.File.Name), Environment.NewLine);
                                }
                                catch (Exception ex)
                                {
                                    Log.Write(LogTypes.error, string.Format("Nepodařilo se zabalit soubor \"{0}\". Nastala následující chyba: {1}", Path.GetFileName(attachement.File.FullName), ex.Message));
                                    Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                                    LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- PrepareMessage");
                                    LastErrorsLog.AppendFormat("Nepodařilo se zabalit soubor \"{0}\". Nastala následující chyba: {1}", Path.GetFileName(attachement.File.FullName), ex.Message);
                                    LastErrorsLog.AppendLine(Environment.NewLine);
                                }
                            }
                        }
                        // CommitUpdate writes the added entries. An archive left with no entries,
                        // such as when every Add failed, is not attached, because zip is cleared
                        // below.
                        zipFile.CommitUpdate();

                        if (zipFile.Count == 0)
                        {
                            zip = null;
                        }
                        zipFile.Close();
                    }
                    catch (Exception ex)
                    {
                        Log.Write(LogTypes.error, string.Format("Nepodařilo se připravit zip přílohu ze souboru \"{0}\". Nastala následující chyba: {1}", Path.GetFileName(soubor.File.FullName), ex.Message));
                        Log.Write(LogTypes.trace, string.Format("podrobnosti: {0}", ex.ToString()));
                        LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- PrepareMessage");
                        LastErrorsLog.AppendFormat("Nepodařilo se připravit zip přílohu ze souboru \"{0}\". Nastala následující chyba: {1}", Path.GetFileName(soubor.File.FullName), ex.Message);
                        LastErrorsLog.AppendLine(Environment.NewLine);
                    }
                }

                // For a zipped key file a.xml with related file b.pdf, log gains the lines "D
                // a.xml", "b.pdf" and "D Dovoz a.xml.zip", each indented and on its own line.
                if (!string.IsNullOrEmpty(zip))
                {
                    builder.Attachments.Add(zip);
                    log += string.Format("     {0} {1}{2}", soubor.MessageType.ToString()[0], Path.GetFileName(zip), Environment.NewLine);
                }
            }
            else
            {
                // Here the related list is enumerated without a null test. A null list therefore
                // throws after the key file is already in builder; SentMail logs the error and the
                // key file stays attached.
                builder.Attachments.Add(soubor.File.FullName);
                log += string.Format("     {0} {1}{2}", soubor.MessageType.ToString()[0], Path.GetFileName(soubor.File.Name), Environment.NewLine);

                foreach (var attachement in soubory[soubor])
                {
                    builder.Attachments.Add(attachement.File.FullName);
                    log += string.Format("     {0}{1}", Path.GetFileName(attachement.File.Name), Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Sets the subject on message, picks the HTML content, and returns a BodyBuilder that
        /// holds only that HTML, with no text part. An attachment table is added when the row's
        /// column for the folder type asks for one, or otherwise when the configuration's default
        /// does.
        /// </summary>
        private static BodyBuilder AddMessageSubjectAndContent(Dictionary<FileInfoExt, List<FileInfoExt>> soubory, MimeMessage message, DataSetAdresy.AdresaRow adresa, FolderTypes messageType)
        {
            message.Subject = GetMessageSubject(messageType, adresa);
            string messageContent = GetMessageContent(messageType, adresa, message.Subject);

            bool? addAttachmentTable = null;
            switch (messageType)
            {
                case FolderTypes.Dovoz:
                    // Any non-empty value other than "null" decides the flag: only "true" in any
                    // case turns the table on, so "yes" turns it off instead of falling back. An
                    // empty value or "null" uses the configuration value.
                    if (!string.IsNullOrEmpty(adresa.AddMessageAttachements) && adresa.AddMessageAttachements.ToLower() != "null")
                    {
                        addAttachmentTable = adresa.AddMessageAttachements.ToLower() == "true";
                    }
                    if (!addAttachmentTable.HasValue)
                    {
                        addAttachmentTable = AppConfig.Konfigurace.AddMessageAttachements;
                    }
                    break;
                case FolderTypes.Vývoz:
                    if (!string.IsNullOrEmpty(adresa.AddMessageAttachementsVyvoz) && adresa.AddMessageAttachementsVyvoz.ToLower() != "null")
                    {
                        addAttachmentTable = adresa.AddMessageAttachementsVyvoz.ToLower() == "true";
                    }
                    if (!addAttachmentTable.HasValue)
                    {
                        addAttachmentTable = AppConfig.Konfigurace.AddMessageAttachementsVyvoz;
                    }
                    break;
                case FolderTypes.Tranzit:
                    if (!string.IsNullOrEmpty(adresa.AddMessageAttachementsTranzit) && adresa.AddMessageAttachementsTranzit.ToLower() != "null")
                    {
                        addAttachmentTable = adresa.AddMessageAttachementsTranzit.ToLower() == "true";
                    }

                    if (!addAttachmentTable.HasValue)
                    {
                        addAttachmentTable = AppConfig.Konfigurace.AddMessageAttachementsTranzit;
                    }
                    break;
                case FolderTypes.Ostatní:
                    if (!string.IsNullOrEmpty(adresa.AddMessageAttachementsOstatni) && adresa.AddMessageAttachementsOstatni.ToLower() != "null")
                    {
                        addAttachmentTable = adresa.AddMessageAttachementsOstatni.ToLower() == "true";
                    }

                    if (!addAttachmentTable.HasValue)
                    {
                        addAttachmentTable = AppConfig.Konfigurace.AddMessageAttachementsOstatni;
                    }
                    break;
            }

            // Error has no case above, so its flag stays null and no table is added.
            if (addAttachmentTable.HasValue && addAttachmentTable.Value)
            {
                StringBuilder attachmentTable = new StringBuilder();

                attachmentTable.AppendLine("<br/><br/><b>Seznam příloh:</b><table>");
                // Writes one row per key file: the type name, then the file name followed by each
                // related file name after a comma. A null related list throws here, which ends
                // SentMail with false.
                foreach (var soubor in soubory.Keys)
                {
                    attachmentTable.Append(string.Format("<tr><td>{0}</td>", soubor.MessageType.ToString()));
                    attachmentTable.Append(string.Format("<td>{0}", Path.GetFileName(soubor.File.FullName)));
                    foreach (var attachement in soubory[soubor])
                    {
                        attachmentTable.Append(string.Format(", {0}", Path.GetFileName(attachement.File.FullName)));
                    }
                    attachmentTable.AppendLine("</td></tr>");
                }
                attachmentTable.Append("</table></BODY>");

                // The table is spliced in by replacing "</BODY>" exactly as written, in upper case
                // and at every occurrence, so content that closes with "</body>" gets no table.
                // For content "<BODY>Hi</BODY>" and Dovoz a.xml with b.pdf, the result holds the
                // row "Dovoz | a.xml, b.pdf" just before "</BODY>".
                messageContent = messageContent.Replace("</BODY>", attachmentTable.ToString());
            }

            return new BodyBuilder() { HtmlBody = messageContent };
        }

        /// <summary>
        /// Decodes the row's subject column for the folder type with AppConfig.HtmlDecode; the
        /// configuration's subject is used only if that call throws. An empty result, including an
        /// empty row column, an empty configuration value or the Error type, becomes "DPHSender
        /// soubory z " followed by the current local date and time.
        /// </summary>
        private static string GetMessageSubject(FolderTypes messageType, DataSetAdresy.AdresaRow adresa)
        {
            string messageSubject = "";
            switch (messageType)
            {
                case FolderTypes.Dovoz:
                    try
                    {
                        messageSubject = AppConfig.HtmlDecode(adresa.MessageSubject);
                    }
                    catch
                    {
                        messageSubject = AppConfig.Konfigurace.MessageSubject;
                    }
                    break;
                case FolderTypes.Vývoz:
                    try
                    {
                        messageSubject = AppConfig.HtmlDecode(adresa.MessageSubjectVyvoz);
                    }
                    catch
                    {
                        messageSubject = AppConfig.Konfigurace.MessageSubjectVyvoz;
                    }
                    break;
                case FolderTypes.Tranzit:
                    try
                    {
                        messageSubject = AppConfig.HtmlDecode(adresa.MessageSubjectTranzit);
                    }
                    catch
                    {
                        messageSubject = AppConfig.Konfigurace.MessageSubjectTranzit;
                    }
                    break;
                case FolderTypes.Ostatní:
                    try
                    {
                        messageSubject = AppConfig.HtmlDecode(adresa.MessageSubjectOstatni);
                    }
                    catch
                    {
                        messageSubject = AppConfig.Konfigurace.MessageSubjectOstatni;
                    }
                    break;
            }

            if (string.IsNullOrEmpty(messageSubject))
            {
                messageSubject = string.Format("DPHSender soubory z {0}", DateTime.Now);
            }

            return messageSubject;
        }

        /// <summary>
        /// Follows the same pattern as GetMessageSubject: the decoded row column for the folder
        /// type, or the configuration's content if decoding throws.
        /// </summary>
        private static string GetMessageContent(FolderTypes messageType, DataSetAdresy.AdresaRow adresa, string messageSubject)
        {
            string messageContent = "";
            switch (messageType)
            {
                case FolderTypes.Dovoz:
                    try
                    {
                        messageContent = AppConfig.HtmlDecode(adresa.MessageContent);
                    }
                    catch
                    {
                        messageContent = AppConfig.Konfigurace.MessageContent;
                    }
                    break;
                case FolderTypes.Vývoz:
                    try
                    {
                        messageContent = AppConfig.HtmlDecode(adresa.MessageContentVyvoz);
                    }
                    catch
                    {
                        messageContent = AppConfig.Konfigurace.MessageContentVyvoz;
                    }
                    break;
                case FolderTypes.Tranzit:
                    try
                    {
                        messageContent = AppConfig.HtmlDecode(adresa.MessageContentTranzit);
                    }
                    catch
                    {
                        messageContent = AppConfig.Konfigurace.MessageContentTranzit;
                    }
                    break;
                case FolderTypes.Ostatní:
                    try
                    {
                        messageContent = AppConfig.HtmlDecode(adresa.MessageContentOstatni);
                    }
                    catch
                    {
                        messageContent = AppConfig.Konfigurace.MessageContentOstatni;
                    }
                    break;
            }

            // The fallback page uses the subject as title and heading. It also closes with
            // "</BODY>", so an attachment table can still be inserted into it.
            if (string.IsNullOrEmpty(messageContent))
            {
                messageContent = string.Format("<HTML><HEAD><TITLE>{0}</TITLE></HEAD><BODY style=\"font-family: Arial, Helvetica, sans-serif; font-size: 12px; color: #BBBBBB;\"><H3>{0}</H3></BODY></HTML>", messageSubject);
            }

            return messageContent;
        }
    }
}
