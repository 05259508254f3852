/*
 * Lists the order export formats that IOrderService.GetExport accepts: PDF and XLS targets, plus
 * Xls2000 variants.
 */
namespace GarbeVia.BusinessLayer
{
    public enum ExportTypes
    {
        InvestorPdf,
        InvestorPdfExtended,
        InvestorXls,
        RooferXls,
        ProjectantXls,
        InvestorXls2000,
        RooferXls2000,
        ProjectantXls2000
    }
}
