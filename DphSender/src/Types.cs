/*
 * Folder categories that select per-type mail settings, and log message levels.
 */
namespace ZallaDor.DphSender
{
    public enum FolderTypes
    {
        Dovoz = 0,
        Vývoz = 1,
        Tranzit = 2,
        Error = 3,
        Ostatní = 4
    }
    public enum LogTypes
    {
        info = 0,
        error = 1,
        trace = 2
    }

}
