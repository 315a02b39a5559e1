/*
 * Mails files from configured input folders to the rows of an address book and then archives them.
 * ZpracujSoubory loads one shared file list per message type and builds the archive tree under
 * CestaOdeslane. For each row with a valid address it sends every enabled type from the shared
 * list or from the row's own folder. SendMessages picks files whose name matches the row's Code
 * wildcard and adds their PDF attachments. It caps the batch by size, mails it and moves each file
 * into the sent or _Vadne folder. Sent files leave the list passed in, so a shared file reaches
 * only the first matching row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ZallaDor.DphSender.AdminCon;

namespace ZallaDor.DphSender
{
    public class Logika
    {
        /// <summary>
        /// Returns the number of main files that were mailed successfully, summed over all rows and
        /// types; PDF attachments are not counted.
        /// </summary>
        public static int ZpracujSoubory(DataSetAdresy adresar, bool doZip, bool renameFiles)
        {
            InputFiles inputFiles = new InputFiles();
            // The shared lists are filled once here and then shrink as SendMessages removes the
            // files it handles, so rows later in the table see only what earlier rows left.
            NactiSeznamVychozichSouboru(inputFiles);
            string adresarOdeslane = AppConfig.Konfigurace.CestaOdeslane;

            string folderDovozOdeslane = Path.Combine(adresarOdeslane, "Dovoz");
            string folderVyvozOdeslane = Path.Combine(adresarOdeslane, "Vyvoz");
            string folderTranzitOdeslane = Path.Combine(adresarOdeslane, "Tranzit");
            string folderOstatniOdeslane = Path.Combine(adresarOdeslane, "Ostatni");

            string folderVadneOdeslane = Path.Combine(adresarOdeslane, "_Vadne");
            string folderVadneDovoz = Path.Combine(folderVadneOdeslane, "Dovoz");
            string folderVadneVyvoz = Path.Combine(folderVadneOdeslane, "Vyvoz");
            string folderVadneTranzit = Path.Combine(folderVadneOdeslane, "Tranzit");
            string folderVadneOstatni = Path.Combine(folderVadneOdeslane, "Ostatni");

            int pocetOdeslanychSouboru = 0;

            // The whole tree of sent and failed folders must exist before any move, because
            // MoveFile only calls FileInfo.MoveTo and logs, rather than creates, a missing target
            // folder.
            if (!Directory.Exists(folderDovozOdeslane)) Directory.CreateDirectory(folderDovozOdeslane); 
            if (!Directory.Exists(folderVyvozOdeslane)) Directory.CreateDirectory(folderVyvozOdeslane); 
            if (!Directory.Exists(folderTranzitOdeslane)) Directory.CreateDirectory(folderTranzitOdeslane); 
            if (!Directory.Exists(folderOstatniOdeslane)) Directory.CreateDirectory(folderOstatniOdeslane);

            if (!Directory.Exists(folderVadneOdeslane)) Directory.CreateDirectory(folderVadneOdeslane);
            if (!Directory.Exists(folderVadneDovoz)) Directory.CreateDirectory(folderVadneDovoz);
            if (!Directory.Exists(folderVadneVyvoz)) Directory.CreateDirectory(folderVadneVyvoz);
            if (!Directory.Exists(folderVadneTranzit)) Directory.CreateDirectory(folderVadneTranzit);
            if (!Directory.Exists(folderVadneOstatni)) Directory.CreateDirectory(folderVadneOstatni);

            //Vytvoření adresářů pro PDF prílohy pokud ještě neexistují
            if (!Directory.Exists(Path.Combine(folderDovozOdeslane, "JSDvPDF"))) Directory.CreateDirectory(Path.Combine(folderDovozOdeslane, "JSDvPDF"));
            if (!Directory.Exists(Path.Combine(folderDovozOdeslane, "CVvPDF"))) Directory.CreateDirectory(Path.Combine(folderDovozOdeslane, "CVvPDF"));
            if (!Directory.Exists(Path.Combine(folderVyvozOdeslane, "VDDvPDF"))) Directory.CreateDirectory(Path.Combine(folderVyvozOdeslane, "VDDvPDF"));

            if (!Directory.Exists(Path.Combine(folderVadneDovoz, "JSDvPDF"))) Directory.CreateDirectory(Path.Combine(folderVadneDovoz, "JSDvPDF"));
            if (!Directory.Exists(Path.Combine(folderVadneDovoz, "CVvPDF"))) Directory.CreateDirectory(Path.Combine(folderVadneDovoz, "CVvPDF"));
            if (!Directory.Exists(Path.Combine(folderVadneVyvoz, "VDDvPDF"))) Directory.CreateDirectory(Path.Combine(folderVadneVyvoz, "VDDvPDF"));

            foreach (DataSetAdresy.AdresaRow row in adresar.Adresa)
            {
                // Rows without a valid e-mail address are skipped entirely, so their files stay in
                // the input folders.
                if (!MailAddressValidationRule.IsEmail(row.Mail))
                {
                    continue;
                }

                // An empty or missing per-row folder path means the row draws from the shared
                // source folders instead of its own.
                var jeCestaDovoz = !string.IsNullOrEmpty(row["InputFolderPath"] as string);
                var jeCestaVyvoz = !string.IsNullOrEmpty(row["InputFolderPathVyvoz"] as string);
                var jeCestaTranzit = !string.IsNullOrEmpty(row["InputFolderPathTranzit"] as string);
                var jeCestaOstatni = !string.IsNullOrEmpty(row["InputFolderPathOstatni"] as string); 

                // Flags are stored as strings, and only the exact lowercase text "true" enables
                // sending; "True" or "1" leave the type off.
                bool odeslatDovoz = (row["SendDovoz"] as string == "true");
                bool odeslatVyvoz = (row["SendVyvoz"] as string == "true");
                bool odeslatTranzit = (row["SendTranzit"] as string == "true");
                bool odeslatOstatni = (row["SendOstatni"] as string == "true");

                if (odeslatDovoz)
                {
		            if (!jeCestaDovoz)
		            {
						pocetOdeslanychSouboru += SendMessages(doZip, renameFiles, adresarOdeslane, row, inputFiles.Dovoz);
		            }
		            else
		            {
						// A row-specific folder is read fresh on each call and is created when
						// missing, in which case the list is empty and nothing is sent.
						var souboryDovoz = NactiSeznamSouboru(row.InputFolderPath, FolderTypes.Dovoz);
						pocetOdeslanychSouboru += SendMessages(doZip, renameFiles, adresarOdeslane, row, souboryDovoz);
		            }
				}

                if (odeslatVyvoz)
                {
					if (!jeCestaVyvoz)
					{
						pocetOdeslanychSouboru += SendMessages(doZip, renameFiles, adresarOdeslane, row, inputFiles.Vyvoz);
					}
					else
					{
						var souboryVyvoz = NactiSeznamSouboru(row.InputFolderPathVyvoz, FolderTypes.Vývoz);
						pocetOdeslanychSouboru += SendMessages(doZip, renameFiles, adresarOdeslane, row, souboryVyvoz);
					}
				}

                if (odeslatTranzit)
                {
					if (!jeCestaTranzit)
					{
						pocetOdeslanychSouboru += SendMessages(doZip, renameFiles, adresarOdeslane, row, inputFiles.Tranzit);
					}
					else
					{
						var souboryTranzit = NactiSeznamSouboru(row.InputFolderPathTranzit, FolderTypes.Tranzit);
						pocetOdeslanychSouboru += SendMessages(doZip, renameFiles, adresarOdeslane, row, souboryTranzit);
					}
				}

                if (odeslatOstatni)
                {
					if (!jeCestaOstatni)
					{
						pocetOdeslanychSouboru += SendMessages(doZip, renameFiles, adresarOdeslane, row, inputFiles.Ostatni);
					}
					else
					{
						var souboryOstatni = NactiSeznamSouboru(row.InputFolderPathOstatni, FolderTypes.Ostatní);
						pocetOdeslanychSouboru += SendMessages(doZip, renameFiles, adresarOdeslane, row, souboryOstatni);
					}
				}
			}

            return pocetOdeslanychSouboru;
        }

        /// <summary>
        /// Sends one batch, moves its files and, on success, calls itself with the shrunken list.
        /// pocetZpracovanychSouboru carries the running count through the recursion. Recursion ends
        /// when no file is left or none matches the row, and also after any failure, so the rest of
        /// that list waits for the next run.
        /// </summary>
        private static int SendMessages(bool doZip, bool renameFiles, string adresarOdeslane, DataSetAdresy.AdresaRow adresaRow, List<FileInfoExt> soubory, int pocetZpracovanychSouboru = 0)
        {
            // Keys are the main files chosen for this mail; each value lists that file's PDF
            // attachments.
            var souboryKOdeslani = PripravSlovnikSeSouboryKOdeslani(soubory, adresaRow);
            bool mailChyba = false;

            // The log is cleared per batch so that an admin notice below carries only the errors
            // of this attempt.
            MailProvider.ClearLog();

            if (souboryKOdeslani.Keys.Count > 0)
            {
                try
                {
                    //Odeslání mailu a vyhodnocení výsledku
                    var odeslano = MailProvider.SentMail(souboryKOdeslani, adresaRow, doZip, renameFiles, soubory.First().MessageType);
                    mailChyba |= !odeslano;

                    // The batch counts only when the mail went out; a failed batch adds zero.
                    pocetZpracovanychSouboru += odeslano ? souboryKOdeslani.Count : 0;

                    foreach (var soubor in souboryKOdeslani.Keys)
                    {
                        //Přesun souborů do odeslané nebo do vadné složky
                        var odeslaneSouboryFolder = odeslano
                                                        ? GetArchiveFolder(adresarOdeslane, soubor.MessageType)
                                                        : GetArchiveFolder(GetArchiveFolder(adresarOdeslane, FolderTypes.Error), soubor.MessageType);

						var cestaDestination = Path.Combine(odeslaneSouboryFolder, soubor.File.Name);
						MoveFile(soubor.File, cestaDestination);
                        // Removing the file from the caller's list keeps the recursive call and
                        // later rows from picking it again.
                        soubory.Remove(soubor);

                        // PDF prilohy
	                    foreach (var priloha in souboryKOdeslani[soubor])
	                    {
		                    var pomocnaCesta = "";
		                    if (soubor.MessageType == FolderTypes.Dovoz)
		                    {
								// Dovoz attachments go back to the folder they came from, JSDvPDF
								// or CVvPDF; types other than Dovoz and Vývoz have no attachments.
								pomocnaCesta = priloha.File.Directory.Name == "JSDvPDF" ? "JSDvPDF" : "CVvPDF";
		                    }
		                    else if (soubor.MessageType == FolderTypes.Vývoz)
		                    {
								pomocnaCesta = "VDDvPDF";
		                    }
							else
		                    {
								continue;
		                    }

							cestaDestination = Path.Combine(Path.Combine(odeslaneSouboryFolder, pomocnaCesta), priloha.File.Name);
						    MoveFile(priloha.File, cestaDestination);
	                    }
	                }
                }
                catch (Exception ex) //přesun do "_Vadne", pokud není možné posílat
                {
                    #region catch
                    Log.Write(LogTypes.error, "Problém při přesunu souborů do adresáře \"_Vadne\"");
                    Log.Write(LogTypes.error, "Chyba: " + ex.ToString());
                    Log.Write(LogTypes.trace, "Podrobnosti: " + ex.ToString());
                    // The list printed here holds the files still left in the list, since files
                    // already moved before the exception were removed from it.
                    string seznamSouboru = " Soubory:" + Environment.NewLine;
                    
                    soubory.ForEach(info => { seznamSouboru += String.Format("     {0}{1}", Path.GetFileName(info.File.Name), Environment.NewLine); });
                    Log.Write(LogTypes.trace, seznamSouboru);
                    #endregion
                    mailChyba = true;
                    MailProvider.LastErrorsLog.AppendLine(DateTime.Now.ToString("dd.MM.yyy HH:mm:ss") + "- SendMessages");
                    MailProvider.LastErrorsLog.AppendLine("Problém při přesunu souborů do adresáře \"_Vadne\"");
                    MailProvider.LastErrorsLog.AppendLine("Chyba: " + ex.Message);
                }

                // An admin notice is sent only when an address is configured; without one the
                // error is just logged and processing moves on to the next type or row.
                if (mailChyba && !string.IsNullOrEmpty(AppConfig.Konfigurace.EmailAdmin))
                {
                    var message = $"V aplikaci došlo k chybě při odesílání souborů na jednu z následujících adres: {adresaRow.Mail}<br/><br/>";
                    // Newlines in the log become <br/> so the notice reads as HTML.
                    message = String.Format("{1}{0}Výpis z logu:{0}<code>{2}</code>", "<br/>", message, MailProvider.LastErrors.Replace(Environment.NewLine, "<br/>"));

                    MailProvider.SendAdminMessage(AppConfig.Konfigurace.EmailAdmin, message, AppConfig.Konfigurace.EnableSSL);
                }
                else if (!mailChyba)
                {
                    //Pokud se ještě nailo vráti není odesláno, je potřeba pokračovat a odeslat ještě další soubory
                    pocetZpracovanychSouboru = SendMessages(doZip, renameFiles, adresarOdeslane, adresaRow, soubory, pocetZpracovanychSouboru);
                }
            }

            return pocetZpracovanychSouboru;
        }

        /// <summary>
        /// Maps a message type to its archive subfolder name; for example Vývoz under "D:\Odeslane"
        /// gives "D:\Odeslane\Vyvoz". A type not listed yields an empty name, so the base folder
        /// itself is returned.
        /// </summary>
        private static string GetArchiveFolder(string adresarOdeslane, FolderTypes folderType)
        {
            string dodavkaOdeslane = "";

            switch (folderType)
            {
                case FolderTypes.Dovoz:
                    dodavkaOdeslane = "Dovoz";
                    break;
                case FolderTypes.Vývoz:
                    dodavkaOdeslane = "Vyvoz";
                    break;
                case FolderTypes.Tranzit:
                    dodavkaOdeslane = "Tranzit";
                    break;
                case FolderTypes.Ostatní:
                    dodavkaOdeslane = "Ostatni";
                    break;
                case FolderTypes.Error:
                    dodavkaOdeslane = "_Vadne";
                    break;
            }

            return Path.Combine(adresarOdeslane, dodavkaOdeslane);
        }

        private static void MoveFile(FileInfo soubor, string cestaDestination)
        {
            try
            {
	            // A name clash is resolved by adding a GUID before the extension, so "DPH 1.xml"
	            // becomes "DPH 1_<guid>.xml" and no archived file is overwritten.
	            if (File.Exists(cestaDestination))
	            {
		            var ext = Path.GetExtension(cestaDestination);
		            cestaDestination = $"{cestaDestination.Substring(0, cestaDestination.Length - ext.Length)}_{Guid.NewGuid()}{ext}";
	            }

				soubor.MoveTo(cestaDestination);
            }
            catch (Exception ex)
            {
                // Failures are only logged and not rethrown, so one file that cannot be moved does
                // not stop the rest of the batch.
                Log.Write(LogTypes.error, String.Format("*** Problém při přemisťování (po odeslání) souboru {1}{0}{2}", Environment.NewLine, soubor.Name, "*** Exception: " + ex.ToString()));
            }
        }

        /// <summary>
        /// Builds one mail batch for the row. A file is taken when its name without extension,
        /// lowercased, matches the row's Code as a wildcard, and its PDF attachments are looked up
        /// in subfolders beside it. Files are taken in list order until the next set would push the
        /// batch past MaxMessageAttachmentsSizeInKB.
        /// </summary>
        private static Dictionary<FileInfoExt, List<FileInfoExt>> PripravSlovnikSeSouboryKOdeslani(List<FileInfoExt> soubory, DataSetAdresy.AdresaRow adresaRow)
        {
            var totalSetSize = 0L;
            Dictionary<FileInfoExt, List<FileInfoExt>> souboryKOdeslani = new Dictionary<FileInfoExt, List<FileInfoExt>>();
            bool odeslatDovoz = (adresaRow["SendDovoz"] as string == "true");
            bool odeslatDovozCV = (adresaRow["SendDovozCV"] as string == "true");
            bool odeslatVyvoz = (adresaRow["SendVyvoz"] as string == "true");

            foreach (FileInfoExt info in soubory)
            {
                if (info.File.Exists)
                {
                    int lenExt = info.File.Extension.Length;
                    int lenName = info.File.Name.Length - lenExt;
                    string firstPartOfName = info.File.Name.ToLower().Substring(0, lenName);

                    if (JeSplnenaPodminkaNalezeni(adresaRow.Code.ToLower(), firstPartOfName))
                    {
						var priloha = new List<FileInfoExt>();

	                    //Pokud se jedná o dovoz (odeslat z dovozu) => přidat ještě pdf přílohu 
						if (odeslatDovoz && info.MessageType == FolderTypes.Dovoz)
						{
							string filePDF = Path.Combine(info.File.DirectoryName, "JSDvPDF");
							// Derives the JSD attachment name: "DPH 123.xml" gives "JSD 123.pdf",
							// and "ZNH DPH 123.xml" gives "ZNH 123.pdf" because the longer prefix
							// is replaced first.
							filePDF = Path.Combine(filePDF, info.File.Name.Replace("ZNH DPH ", "ZNH ").Replace("DPH ", "JSD ").Replace(".xml", ".pdf"));
							if (File.Exists(filePDF))
							{
								priloha.Add(new FileInfoExt() { File = new FileInfo(filePDF), MessageType = info.MessageType });
							}

							// The CV attachment is added only when the row also enables
							// SendDovozCV: "DPH 123.xml" maps to "CV 123.pdf", "ZNH DPH 123.xml"
							// to "ZNHCV 123.pdf".
							if (odeslatDovozCV)
							{
								filePDF = Path.Combine(info.File.DirectoryName, "CVvPDF");
								filePDF = Path.Combine(filePDF, info.File.Name.Replace("ZNH DPH ", "ZNHCV ").Replace("DPH ", "CV ").Replace(".xml", ".pdf"));
								if (File.Exists(filePDF))
								{
									priloha.Add(new FileInfoExt() { File = new FileInfo(filePDF), MessageType = info.MessageType });
								}
							}
						}

	                    //Pokud se jedná o vyvoz (odeslat z vyvozu) => přidat ještě pdf přílohu 
						if (odeslatVyvoz && info.MessageType == FolderTypes.Vývoz)
						{
							var filePDF = Path.Combine(info.File.DirectoryName, "VDDvPDF");
							filePDF = Path.Combine(filePDF, info.File.Name.Replace("DPH ", "VDD ").Replace(".xml", ".pdf"));

							//Je potřeba zjistit název souboru v adeasáři "VDDvPDF - je potřeba zjojstit aktuální hodnotu sufixu
							var indexPlus = filePDF.LastIndexOf(@"+");
							var indexTecky = filePDF.LastIndexOf(@".");
							if (indexPlus != -1 && indexTecky != -1 && Directory.Exists(Path.GetDirectoryName(filePDF)))
							{
								filePDF = filePDF.Substring(0, indexPlus) + "*" + filePDF.Substring(indexTecky);
								var foundFiles = Directory.GetFiles(Path.GetDirectoryName(filePDF), Path.GetFileName(filePDF));
								if (foundFiles.Count() > 0)
								{
									priloha.Add(new FileInfoExt() { File = new FileInfo(foundFiles[0]), MessageType = info.MessageType });
								}
							}
						}

	                    var setSize = GetFilesSizeInKB(info, priloha);
						// The first set is always accepted even if it alone exceeds the limit.
						// After that, a set that does not fit ends the scan rather than being
						// skipped: with a 1000 KB limit and sets of 600 and 500 KB, only the first
						// is sent now.
						if (totalSetSize + setSize > AppConfig.Konfigurace.MaxMessageAttachmentsSizeInKB && totalSetSize > 0)
							break;

						totalSetSize += setSize;
						souboryKOdeslani.Add(info, priloha);
                    }
                }
            }

            return souboryKOdeslani;
        }

        /// <summary>
        /// Sums the main file and its attachments in bytes and truncates to whole KB, so 1500 bytes
        /// count as 1 KB and anything under 1024 bytes as 0.
        /// </summary>
        private static long GetFilesSizeInKB(FileInfoExt soubor, List<FileInfoExt> pdfPrilohy)
        {
            var bytesSize = soubor.File.Length;
			foreach (var pdfFile in pdfPrilohy)
			{
				bytesSize += pdfFile.File.Length;
			}

			return bytesSize / 1024;
		}

        /// <summary>
        /// Flat variant of the batch builder: each matching file is followed directly by its JSD
        /// PDF in one list, with no size cap or CV and VDD attachments.
        /// </summary>
        private static List<FileInfo> PripravSouboryKOdeslani(List<FileInfo> soubory, DataSetAdresy.AdresaRow adresaRow)
        {
            List<FileInfo> souboryKOdeslani = new List<FileInfo>();

            foreach (FileInfo info in soubory)
            {
                if (info.Exists)
                {
                    int lenExt = info.Extension.Length;
                    int lenName = info.Name.Length - lenExt;
                    string firstPartOfName = info.Name.ToLower().Substring(0, lenName);

                    if (JeSplnenaPodminkaNalezeni(adresaRow.Code.ToLower(), firstPartOfName))
                    {
                        souboryKOdeslani.Add(info);

                        string filePDF = Path.Combine(info.DirectoryName, "JSDvPDF");
                        filePDF = Path.Combine(filePDF, info.Name.Replace("DPH ", "JSD ").Replace(".xml", ".pdf"));
                        if (File.Exists(filePDF))
                        {
                            souboryKOdeslani.Add(new FileInfo(filePDF));
                        }
                    }
                }
            }

            return souboryKOdeslani;
        }

        /// <summary>
        /// Empty pattern or name never matches; both sides are lowercased, so the comparison
        /// ignores case.
        /// </summary>
        private static bool JeSplnenaPodminkaNalezeni(string hledat, string nazevProPorovnani)
        {
            if (string.IsNullOrEmpty(hledat) || string.IsNullOrEmpty(nazevProPorovnani)) return false;

            var pattern = WildCardToRegular(hledat.ToLower());

            return Regex.IsMatch(nazevProPorovnani.ToLower(), pattern);
        }

        private static String WildCardToRegular(string value)
        {
            // Regex.Escape turns "*" and "?" into "\*" and "\?", which are then swapped for ".*"
            // and ".". For example "abc*" becomes "^abc.*$", matching the whole name only.
            return "^" + Regex.Escape(value).Replace("\\?", ".").Replace("\\*", ".*") + "$";
        }

        private static String GetExtentions()
        {
            // Entries are compared with the lowercased extension, dot included.
            return ".dph,.xml,.htm,.html,.pdf"; 
        }

        private static InputFiles NactiSeznamVychozichSouboru(InputFiles vstupniSoubory)
        {
            // CestaZdroj holds "|"-separated entries of the form "<type number>#<path>"; empty
            // entries are ignored.
            var poleZdroju = AppConfig.Konfigurace.CestaZdroj.Split('|');

			//Všechny adresáře nacísu jako složku daného typu (např "1#C:\\Users...") a pokud se nejedná o Ostatní, pak filtrují daná přípoda soubore (na Ostatní v jednom adresáři může být jakýkoliv soubor)
			Array.ForEach(poleZdroju, directory =>
			{
				if (!string.IsNullOrEmpty(directory))
				{
					// An entry whose prefix matches no type is treated as Ostatní.
					FolderTypes folderType = FolderTypes.Ostatní;

					if (directory.StartsWith($"{(int)FolderTypes.Dovoz}#")) { folderType = FolderTypes.Dovoz; }
					else if (directory.StartsWith($"{(int)FolderTypes.Vývoz}#")) { folderType = FolderTypes.Vývoz; }
					else if (directory.StartsWith($"{(int)FolderTypes.Tranzit}#")) { folderType = FolderTypes.Tranzit; }
					else if (directory.StartsWith($"{(int)FolderTypes.Ostatní}#")) { folderType = FolderTypes.Ostatní; }

					// Drops the first two characters, the digit and the "#", so only single-digit
					// type numbers are stripped correctly.
					directory = directory.Substring(2);

					if (Directory.Exists(directory))
					{
						// Ostatní folders take files of any extension; the other types only take
						// the listed ones.
						var files = GetFilesByFilter(directory, folderType == FolderTypes.Ostatní ? null : GetExtentions());

						switch (folderType)
						{
							case FolderTypes.Error:
								break;
							case FolderTypes.Dovoz:
								foreach (var file in files)
								{
									vstupniSoubory.Dovoz.Add(new FileInfoExt(){ File = file, MessageType = folderType });
								}
								break;
							case FolderTypes.Vývoz:
								foreach (var file in files)
								{
									vstupniSoubory.Vyvoz.Add(new FileInfoExt() { File = file, MessageType = folderType });
								}
								break;
							case FolderTypes.Tranzit:
								foreach (var file in files)
								{
									vstupniSoubory.Tranzit.Add(new FileInfoExt() { File = file, MessageType = folderType });
								}
								break;
							case FolderTypes.Ostatní:
								foreach (var file in files)
								{
									vstupniSoubory.Ostatni.Add(new FileInfoExt() { File = file, MessageType = folderType });
								}
								break;
						}
					}
				}
			});

            return vstupniSoubory;
        }

        /// <summary>
        /// Errors are logged instead of thrown, so a folder that cannot be created leaves the row
        /// with an empty file list.
        /// </summary>
        private static void CreateDirectory(string directory)
        {
            try
            {
                Directory.CreateDirectory(directory);
            } catch (Exception exc)
            {
                Log.Write(LogTypes.error, String.Format("Nepodařilo se vytvořit složku \"{0}\"", directory));
                Log.Write(LogTypes.trace, "Podrobnosti: " + exc.ToString());
            }
        }

        private static List<FileInfoExt> NactiSeznamSouboru(string directory, FolderTypes folderType)
        {
            var souboryKOdeslani = new List<FileInfoExt>();
            
            if (Directory.Exists(directory))
            {
				foreach (var soubor in GetFilesByFilter(directory, folderType == FolderTypes.Ostatní ? null : GetExtentions()))
				{
					souboryKOdeslani.Add(new FileInfoExt() { File = soubor, MessageType = folderType });
				}
            }
			else 
			{
               	CreateDirectory(directory);
			}

            return souboryKOdeslani;
        }

        /// <summary>
        /// A null or empty filter returns every file; otherwise only files whose lowercased
        /// extension is in the comma list.
        /// </summary>
        private static IEnumerable<FileInfo> GetFilesByFilter(string directory, string filter = null)
        {
            if (string.IsNullOrEmpty(filter))
            {
                return new DirectoryInfo(directory)
                    .GetFiles()
                    .Select(file => file);
            }
            return new DirectoryInfo(directory)
                    .GetFiles()
                    .Where(file => filter.Split(',').Contains(Path.GetExtension(file.Name).ToLower()));
        }
    }
}
