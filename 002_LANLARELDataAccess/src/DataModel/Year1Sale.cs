namespace LANLAREL.DataAccess.DataModel
{
    public partial class Year1Sale
    {
    }
}
