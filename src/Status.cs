using System.Windows.Forms;

namespace Updater
{
    /// <summary>
    /// Handle statuses of different modules to check if update or installation must done. This class
    /// also sets all statuses to TXT labels as GREEN or RED colored with texts "INSTALLED" or "NOT INSTALLED"
    /// </summary>
    internal partial class Status
    {
        public Boolean SdkVersionLatest { get; set; } = false;
        public Boolean DocumentDatabaseVersionLatest { get; set; } = false;
    }
}
