namespace LANLAREL.Core.Dto
{
    /// <summary>
    /// Transfer object of the stored procedure repository; its results come back in a DataTable.
    /// </summary>
    public class LanlarelDto
    {
    }
}
