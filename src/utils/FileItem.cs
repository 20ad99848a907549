namespace com.prisavik.bop.utils
{
    /// <summary>
    /// A file sent with an upload request, keyed by parameter name in IBopUploadRequest.
    /// </summary>
    public class FileItem
    {
    }
}
