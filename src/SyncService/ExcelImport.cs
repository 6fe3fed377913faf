namespace SyncService
{
    /// <summary>
    /// The product list's Excel import: the product-import wizard of ExcelImport.ExcelImportLauncher,
    /// which picks the sheet layout of the edition.
    /// </summary>
    public static class ExcelImport
    {
        public static void Run()
        {
            global::ExcelImport.ExcelImportLauncher.ShowImportWizard();
        }
    }
}
