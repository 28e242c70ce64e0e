namespace Updater
{
    /// <summary>
    /// One database of the SDK-database service's reply: its version and the address to download it from
    /// </summary>
    class Document
    {
        public string version;
        public string url;
    }
}
