/*
 * Pairs a file with the message type of its source folder.
 */
using System.IO;

namespace ZallaDor.DphSender
{
	public class FileInfoExt
	{
		public FolderTypes MessageType { get; set; }

		public FileInfo File { get; set; }
	}
}
