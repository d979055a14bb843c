namespace LANLAREL.DataAccess.DataModel
{
    public partial class PurchaseDetail
    {
    }
}
