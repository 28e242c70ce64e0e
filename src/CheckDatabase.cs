namespace Updater
{
    internal static class CheckDatabase
    {
        public static void Main(FrmMain frmM)
        {
            throw new NotImplementedException();
        }
    }
}
