namespace Updater
{
    class Document
    {
    }
}
