/*
 * Holds the input files found for each message type, one list per type.
 */
using System.Collections.Generic;

namespace ZallaDor.DphSender
{
	public class InputFiles
    {
        public List<FileInfoExt> Dovoz { get; set; }
        public List<FileInfoExt> Vyvoz { get; set; }
        public List<FileInfoExt> Tranzit { get; set; }
        public List<FileInfoExt> Ostatni { get; set; }
        
        /// <summary>
        /// Starts every list empty, so callers can add to them without null checks.
        /// </summary>
        public InputFiles()
        {
            Dovoz = new List<FileInfoExt>();
            Vyvoz = new List<FileInfoExt>();
            Tranzit = new List<FileInfoExt>();
            Ostatni = new List<FileInfoExt>();
        }
    }
}
