namespace LANLAREL.DataAccess.DataModel
{
    public partial class Year2Sale
    {
    }
}
