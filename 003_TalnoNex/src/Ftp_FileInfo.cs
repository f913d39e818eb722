/*
 * Holds one file entry's name, creation day and size as plain strings.
 */
using System.Windows.Forms;

namespace TalnoNex
{
    class Ftp_FileInfo
    {
        public string fileName;
        public string createDay;
        public string fileSize;
    }
}
