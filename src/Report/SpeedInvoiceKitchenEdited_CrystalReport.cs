namespace WebService1.Report
{
    /// <summary>
    /// The kitchen ticket of an order's edited lines: the layout of SpeedInvoiceKitchen_CrystalReport
    /// over KitchenEdited_DataSet.
    /// </summary>
    public class SpeedInvoiceKitchenEdited_CrystalReport : SpeedInvoiceKitchen_CrystalReport
    {
        public override string ResourceName
        {
            get
            {
                return "SpeedInvoiceKitchenEdited_CrystalReport.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "WebService1.Report.SpeedInvoiceKitchenEdited_CrystalReport.rpt";
            }
            set
            {
            }
        }
    }
}
