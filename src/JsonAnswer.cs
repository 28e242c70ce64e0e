/*
 * Holds one reply: success and message text, one listing, and a list of database documents.
 */

namespace Updater
{
    class JsonAnswer
    {
        public string success;
        public string message;
        public Document listing;
        public System.Collections.Generic.List<Document> database;
    }
}
