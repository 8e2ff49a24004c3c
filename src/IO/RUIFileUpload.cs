/*
 * Holds an upload that is already complete in memory: a file name and its bytes, with Total and
 * Transferred both set to the byte count so progress reads as finished. Save writes those bytes to
 * a path.
 */
using System;

namespace BRARETIA.IO
{
    [Serializable]
    public class RUIFileUpload : ACL.UI.Web.IFileUpload
    {
        public string FileName
        { get; private set; }

        public object Object
        { get; set; }

        public byte[] Bytes
        { get; private set; }

        public int Total
        { get; private set; }

        public int Transferred
        { get; private set; }

        public RUIFileUpload(string filename, byte[] bytes)
        {
            FileName = filename;
            Bytes = bytes;
            // Null bytes leave Total and Transferred at 0, and Save then writes nothing.
            if (bytes != null)
            {
                Total = bytes.Length;
                Transferred = bytes.Length;
            }
        }

        public void Save(string path)
        {
            if (Bytes != null)
                System.IO.File.WriteAllBytes(path, Bytes);
        }
    }
}
