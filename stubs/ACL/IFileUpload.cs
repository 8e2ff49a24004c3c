// Stand-in for the maker's web host: a file being uploaded by a browser.
namespace ACL.UI.Web
{
    public interface IFileUpload
    {
        string FileName { get; }
        object Object { get; set; }
        byte[] Bytes { get; }
        int Total { get; }
        int Transferred { get; }
        void Save(string path);
    }
}
