namespace BranoMex.Server.Update
{
    /// <summary>
    /// One file to keep in sync: the URL it is downloaded from and the local path it is saved to.
    /// </summary>
    public interface ISynchronizationFile
    {
        string Url { get; }

        string FileName { get; }
    }
}
