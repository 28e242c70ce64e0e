using System.Windows.Forms;

namespace Updater
{
    /// <summary>
    /// Handle statuses of different modules to check if update or installation must done. This class
    /// also shows all statuses as coloured pictures (Status.Pictures.cs): GREEN for installed or found, GREY for
    /// not, YELLOW for partly installed
    /// </summary>
    internal partial class Status
    {
        public Boolean SdkVersionLatest { get; set; } = false;
        public Boolean DocumentDatabaseVersionLatest { get; set; } = false;
    }
}
