/*
 * Writes timestamped log lines to the console and, when LogToFile is set, also appends them to
 * DphSender.log next to the executable.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace ZallaDor.DphSender
{
	public static class Log
    {
        public static bool LogToFile { get; set; }

        public static string DisabledTypes { get; set; }

		public static void Write(LogTypes type, String content)
        {
            if (IsTypeEnabled(type))
            {
                // The console gets the text with diacritics stripped, while the file below keeps
                // the original content.
                Console.WriteLine("[{0}] [{1}] - {2}", DateTime.Now.ToString("dd.MM.yyyy HH:mm"), type.ToString(), RemoveDiacritics(content));
                if (LogToFile)
                {
                    using (StreamWriter log = File.AppendText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DphSender.log")))
                    {
                        log.WriteLine();
                        log.WriteLine("[{0}] [{1}] - {2}", DateTime.Now.ToString("dd.MM.yyyy HH:mm"), type.ToString(), content);
                    }
                }
            }
        }

        private static bool IsTypeEnabled(LogTypes type)
        {
            // A type counts as disabled when its name occurs anywhere inside DisabledTypes, so a
            // plain substring test decides it; null enables every type.
            return DisabledTypes == null || DisabledTypes.IndexOf(type.ToString()) < 0;
        }

        // Function to remove diacritics  
        public static string RemoveDiacritics(string s)
        { 
            // Normalize the string 
            s = s.Normalize(NormalizationForm.FormD); 
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)  
            { 
                // FormD splits a letter such as "č" into "c" plus a combining mark, and dropping
                // the marks leaves "c".
                if (CharUnicodeInfo.GetUnicodeCategory(s[i]) != UnicodeCategory.NonSpacingMark) 
                { 
                    sb.Append(s[i]); 
                } 
            }
            return sb.ToString();
        }
    }
}
