/*
 * Holds one expected game file as read from the setup XML: its upper-cased name, MD5, destination
 * and byte size. Ok is set once a file on disk has matched the name, size and MD5.
 */
namespace TorreTor
{
    public class UltimaOnlineFile
    {
        private string name;
        private string md5;
        private string dest;
        private long size;
        private bool ok;
        public bool Ok
        {
            get { return ok; }
            set { ok = value; }
        }


        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Md5
        {
            get { return md5; }
            set { md5 = value; }
        }
        public string Dest
        {
            get { return dest; }
            set { dest = value; }
        }
        public long Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// Ok is not set here and starts as false.
        /// </summary>
        public UltimaOnlineFile(string name, string md5, string dest, long size)
        {
             Name = name;
             Md5 = md5;
             Dest = dest;
             Size = size;
        }
    }
}
