/*
 * Entity Framework 6 DbContext for the LANLAREL database, where each DbSet property exposes one
 * mapped entity type for LINQ queries and change tracking. Because OnModelCreating throws, the
 * model must come from metadata carried by the LANLAREL connection string rather than being
 * inferred from these classes by Code First. A caller creates an instance, queries or adds through
 * the sets, then saves through the DbContext base methods, and the instance tracks the entities it
 * loads until it is disposed. The class is partial, and its DbSet properties are virtual, so they
 * can be overridden by a subclass or a mocking library.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LANLAREL : DbContext
    {
        /// <summary>
        /// The argument names a connection string entry called LANLAREL in the application config;
        /// if that entry is missing, the context fails when it is first used rather than falling
        /// back to a database chosen by convention.
        /// </summary>
        public LANLAREL()
            : base("name=LANLAREL")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it has to build the model by Code First, which
        /// happens when the named connection string is a plain database string rather than one that
        /// carries model metadata. Throwing UnintentionalCodeFirstException makes that mismatch
        /// fail at first use instead of silently inferring a model from these classes, so mapping
        /// changes belong in the model metadata, not in this method.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet is the root for LINQ queries against one entity type; Add and Remove on a set
        /// only stage changes, which reach the database when SaveChanges is called on this context.
        /// </summary>
        public virtual DbSet<AUDT_TRAIL> AUDT_TRAIL { get; set; }
        public virtual DbSet<AccCateg> AccCategs { get; set; }
        public virtual DbSet<AccHead> AccHeads { get; set; }
        public virtual DbSet<ApproveDetail> ApproveDetails { get; set; }
        public virtual DbSet<ApproveLine> ApproveLines { get; set; }
        public virtual DbSet<AvailabilityLine> AvailabilityLines { get; set; }
        public virtual DbSet<AvailabilityReturnLine> AvailabilityReturnLines { get; set; }
        public virtual DbSet<Bank> Banks { get; set; }
        public virtual DbSet<Booking> Bookings { get; set; }
        public virtual DbSet<BookingMan> BookingMen { get; set; }
        public virtual DbSet<CashRecieved> CashRecieveds { get; set; }
        public virtual DbSet<Company> Companies { get; set; }
        public virtual DbSet<CompanyRep> CompanyReps { get; set; }
        public virtual DbSet<CompanyRepAsoc> CompanyRepAsocs { get; set; }
        public virtual DbSet<CusLicConfig> CusLicConfigs { get; set; }
        public virtual DbSet<Customer> Customers { get; set; }
        public virtual DbSet<DocFormatConfig> DocFormatConfigs { get; set; }
        public virtual DbSet<ExportPanel> ExportPanels { get; set; }
        public virtual DbSet<HoldInvoice> HoldInvoices { get; set; }
        public virtual DbSet<Import> Imports { get; set; }
        public virtual DbSet<InvoiceDetail> InvoiceDetails { get; set; }
        public virtual DbSet<InvoiceHistory> InvoiceHistories { get; set; }
        public virtual DbSet<InvoiceLine> InvoiceLines { get; set; }
        public virtual DbSet<OrderLine> OrderLines { get; set; }
        public virtual DbSet<Product> Products { get; set; }
        public virtual DbSet<ProductGeneric> ProductGenerics { get; set; }
        public virtual DbSet<ProductSaleType> ProductSaleTypes { get; set; }
        public virtual DbSet<ProductTax> ProductTaxes { get; set; }
        public virtual DbSet<PurchaseDetail> PurchaseDetails { get; set; }
        public virtual DbSet<PurchaseLine> PurchaseLines { get; set; }
        public virtual DbSet<PurchaseLineReturn> PurchaseLineReturns { get; set; }
        public virtual DbSet<QuoteLine> QuoteLines { get; set; }
        public virtual DbSet<SalesReturnLine> SalesReturnLines { get; set; }
        public virtual DbSet<StockDetail> StockDetails { get; set; }
        public virtual DbSet<StockHistory> StockHistories { get; set; }
        public virtual DbSet<tblArea> tblAreas { get; set; }
        public virtual DbSet<tblCompGroup> tblCompGroups { get; set; }
        public virtual DbSet<tblTown> tblTowns { get; set; }
        public virtual DbSet<TransactionReason> TransactionReasons { get; set; }
        public virtual DbSet<TransferInLine> TransferInLines { get; set; }
        public virtual DbSet<TransferOutLine> TransferOutLines { get; set; }
        public virtual DbSet<UserGroup> UserGroups { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<AccTran> AccTrans { get; set; }
        public virtual DbSet<AreaWiseSale> AreaWiseSales { get; set; }
        public virtual DbSet<AvailabilityDetail> AvailabilityDetails { get; set; }
        public virtual DbSet<AvailabilityReturnDetail> AvailabilityReturnDetails { get; set; }
        public virtual DbSet<BankTran> BankTrans { get; set; }
        /// <summary>
        /// As declared, ClosingDetail, ClosingLine, CompLedger, CpSale, CusLedger, ExpiredStock,
        /// OrderDetail, Organization and Performance carry no navigation properties, so related
        /// rows are reached by matching id fields in a query, such as a join on cust_id.
        /// </summary>
        public virtual DbSet<ClosingDetail> ClosingDetails { get; set; }
        public virtual DbSet<ClosingLine> ClosingLines { get; set; }
        public virtual DbSet<CompLedger> CompLedgers { get; set; }
        public virtual DbSet<CpSale> CpSales { get; set; }
        public virtual DbSet<CusLedger> CusLedgers { get; set; }
        public virtual DbSet<ExpiredStock> ExpiredStocks { get; set; }
        public virtual DbSet<OrderDetail> OrderDetails { get; set; }
        public virtual DbSet<Organization> Organizations { get; set; }
        public virtual DbSet<Performance> Performances { get; set; }
        public virtual DbSet<PurchaseDetailReturn> PurchaseDetailReturns { get; set; }
        public virtual DbSet<QuoteDetail> QuoteDetails { get; set; }
        public virtual DbSet<SalesReturnDetail> SalesReturnDetails { get; set; }
        public virtual DbSet<TownWiseSale> TownWiseSales { get; set; }
        public virtual DbSet<TransferInDetail> TransferInDetails { get; set; }
        public virtual DbSet<TransferOutDetail> TransferOutDetails { get; set; }
        public virtual DbSet<UserSession> UserSessions { get; set; }
        /// <summary>
        /// Year1Sale and Year2Sale keep singular property names, so queries use context.Year1Sale
        /// rather than a plural form.
        /// </summary>
        public virtual DbSet<Year1Sale> Year1Sale { get; set; }
        public virtual DbSet<Year2Sale> Year2Sale { get; set; }
    }
}
