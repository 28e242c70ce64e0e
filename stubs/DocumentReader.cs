/*
 * Stand-in for the document reader (a device) and its SDK: it reports the serial number of the
 * connected reader, which the environment variable DOCUMENT_READER_SERIAL gives; unset means that no
 * reader is connected.
 */
namespace DocumentReaderStandIn
{
    public static class DocumentReader
    {
        /// <summary>
        /// The serial number of the connected reader, or null when none is connected
        /// </summary>
        public static string GetSerialNumber()
        {
            string serialNumber = Environment.GetEnvironmentVariable("DOCUMENT_READER_SERIAL");
            return string.IsNullOrEmpty(serialNumber) ? null : serialNumber;
        }
    }
}
