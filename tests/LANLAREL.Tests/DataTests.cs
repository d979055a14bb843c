/*
 * Runs the application's setup service, report service and repositories against a fresh SQLite
 * database built by TestDatabase, seeding rows with raw SQL and checking what comes back. Each
 * test creates its TestDatabase first, because that constructor reconfigures the container that
 * Get resolves from. Some tests also set the static ServerContext.User, since company filtering
 * and the audit columns read the signed-in user from there. Results are checked against the seeded
 * rows, and the database is checked directly through Scalar to confirm that repository writes
 * reached it.
 */
using LANLAREL.Api.Interfaces;
using LANLAREL.Core.Dto;
using LANLAREL.Core.Enums;
using LANLAREL.Core.Models;
using LANLAREL.Core.Params;
using LANLAREL.DataAccess.DataModel;
using LANLAREL.DataAccess.Interfaces;
using LANLAREL.DataAccess.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace LANLAREL.Tests
{
    /// <summary>
    /// The services and repositories as the container hands them out, on a database of their own.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// Resolves from the static container, which TestDatabase rebuilds, so a call made before
        /// the test's database exists would not be bound to that database.
        /// </summary>
        private static T Get<T>() => Api.StructureMap.GetInstance<T>();

        /// <summary>
        /// Wraps the filter in a RequestObject and returns only ResultSet, so a failing call shows
        /// up here as null rather than as an Error response.
        /// </summary>
        private static List<UserProfileDto> Users(UserProfileDto filter) =>
            Get<ISetupService>().GetAllUsers(new RequestObject<UserProfileDto> { Object = filter }).ResultSet;

        [Fact]
        public void ReadUsersFiltersOrdersAndIncludesTheRole()
        {
            using (var db = new TestDatabase())
            {
                // Amy has no group, while Zed and Bob share group 1, so the query must cope with
                // both a null and a shared foreign key.
                db.Execute("INSERT INTO UserGroup VALUES (1, 'Admin', 'all', NULL);" +
                    "INSERT INTO User VALUES (1, 'Zed', 'zed', 'pw', 1), (2, 'Amy', 'amy', 'pw2', NULL), (3, 'Bob', 'bob', 'pw', 1);");

                var all = Users(new UserProfileDto());
                // The order is by user_name and not by user_id, which would give Zed, Amy, Bob.
                Assert.Equal(new[] { "Amy", "Bob", "Zed" }, all.Select(u => u.user_name));
                // A null group_id yields a null UserGroup instead of dropping the user from the
                // result.
                Assert.Null(all[0].UserGroup);
                Assert.Equal("Admin", all[2].UserGroup.group_name);
                Assert.Equal("all", all[2].UserGroup.menu);

                Assert.Equal(new[] { "Bob" }, Users(new UserProfileDto { user_id = 3 }).Select(u => u.user_name));
                Assert.Equal(new[] { "Zed" }, Users(new UserProfileDto { user_account_name = "zed" }).Select(u => u.user_name));
                // Only the fields set on the filter are compared; the password pw matches two
                // users.
                Assert.Equal(new[] { "Bob", "Zed" }, Users(new UserProfileDto { user_password = "pw" }).Select(u => u.user_name));
                // Set fields are combined with AND: account zed exists and password pw2 exists,
                // but not on the same user.
                Assert.Empty(Users(new UserProfileDto { user_account_name = "zed", user_password = "pw2" }));
            }
        }

        [Fact]
        public void ReadUsersWithoutRequestObjectAnswersError()
        {
            using (new TestDatabase())
            {
                // Object is left null, which the service answers with an Error response instead of
                // an exception.
                var response = Get<ISetupService>().GetAllUsers(new RequestObject<UserProfileDto>());
                Assert.Equal(ResponseType.Error, response.ResponseType);
                Assert.Null(response.ResultSet);
                Assert.NotEmpty(response.Message);
            }
        }

        [Fact]
        public void ReadUserRolesOrdersByName()
        {
            using (var db = new TestDatabase())
            {
                // Sales has the lower id but comes second, because roles are ordered by
                // group_name; the dag text is passed through unchanged.
                db.Execute("INSERT INTO UserGroup VALUES (1, 'Sales', 'm1', NULL), (2, 'Admin', 'm2', '1-10');");
                var roles = Get<ISetupService>().GetAllRoles(new RequestObject<UserRoleDto>()).ResultSet;
                Assert.Equal(new[] { "Admin", "Sales" }, roles.Select(r => r.group_name));
                Assert.Equal("1-10", roles[0].dag);
            }
        }

        [Fact]
        public void CompaniesLeaveOutDeletedAndFollowTheRolesGroups()
        {
            using (var db = new TestDatabase())
            {
                // Gone is marked deleted and Delta has no groups, so each case is covered once.
                db.Execute("INSERT INTO Company (comp_id, comp_name, del) VALUES (1, 'Beta', 0), (2, 'Alpha', 0), (3, 'Gone', 1), (4, 'Delta', 0);" +
                    "INSERT INTO tblCompGroup VALUES (10, 1, 'g10'), (11, 1, 'g11'), (20, 2, 'g20'), (30, 3, 'g30');");

                // An empty dag on the user's role applies no group restriction, so every company
                // that is not deleted is returned, with all its groups.
                ServerContext.User = new UserProfileDto { UserGroup = new UserRoleDto { dag = "" } };
                var all = Get<ISetupService>().GetAllCompanies();
                Assert.Equal(new[] { "Alpha", "Beta", "Delta" }, all.Select(c => c.comp_name));
                // Beta (comp_id 1) carries both of its groups; they are sorted here because the
                // order inside the collection is not asserted.
                Assert.Equal(new[] { 10, 11 }, all[1].tblCompGroups.Select(g => g.group_Id).OrderBy(id => id));
                Assert.Empty(all[2].tblCompGroups);

                // Only Beta survives: 1-11 names a group Beta has, 2-99 names a group Alpha lacks,
                // 3-30 points at the deleted Gone, and the malformed x adds nothing.
                ServerContext.User.UserGroup.dag = "1-11,2-99,3-30,x";
                Assert.Equal(new[] { "Beta" }, Get<ISetupService>().GetAllCompanies().Select(c => c.comp_name));
            }
        }

        [Fact]
        public void SsrDataSumsMovementsOverThePeriod()
        {
            using (var db = new TestDatabase())
            {
                // Panadol (P1, rate 12.50) in group Tabs is traced through every movement table
                // below, Cough gets a single purchase, and Else belongs to another company.
                db.Execute("INSERT INTO Company (comp_id, comp_name, del) VALUES (1, 'Beta', 0), (2, 'Other', 0);" +
                    "INSERT INTO tblCompGroup VALUES (10, 1, 'Tabs'), (11, 1, 'Syrups'), (20, 2, 'Else');" +
                    "INSERT INTO Product VALUES (1, 'P1', 'Panadol', 1, 10, 12.50), (2, 'P2', 'Cough', 1, 11, 3), (3, 'P3', 'Else', 2, 20, 1);" +
                    // Before the period: 100 in, 10 sold; then the period.
                    "INSERT INTO PurchaseLine VALUES (1, '2024-01-05 00:00:00'), (2, '2024-02-10 09:00:00');" +
                    "INSERT INTO PurchaseDetail VALUES (1, 1, 1, 100, 0), (2, 2, 1, 50, 5), (3, 2, 2, 20, NULL), (4, 2, 3, 7, 0);" +
                    "INSERT INTO InvoiceLine VALUES (1, '2024-01-20 00:00:00'), (2, '2024-02-15 00:00:00'), (3, '2024-02-29 18:00:00'), (4, '2024-03-01 00:00:00');" +
                    "INSERT INTO InvoiceDetail VALUES (1, 1, 1, 10, NULL, NULL, NULL), (2, 2, 1, 30, 4, 3, 1), (3, 3, 1, 2, 0, 0, 0), (4, 4, 1, 99, 0, 0, 0);" +
                    "INSERT INTO PurchaseLineReturn VALUES (1, '2024-02-11 00:00:00'); INSERT INTO PurchaseDetailReturn VALUES (1, 1, 1, 6, 1);" +
                    "INSERT INTO AvailabilityLine VALUES (1, '2024-02-12 00:00:00'); INSERT INTO AvailabilityDetail VALUES (1, 1, 1, 5, 1, 1, 0);" +
                    "INSERT INTO TransferInLine VALUES (1, '2024-02-13 00:00:00'); INSERT INTO TransferInDetail VALUES (1, 1, 1, 8);" +
                    "INSERT INTO TransferOutLine VALUES (1, '2024-02-14 00:00:00'); INSERT INTO TransferOutDetail VALUES (1, 1, 1, 3);");

                var report = Get<IReportService>();
                // Passing only company 1 with an empty group list returns every group of that
                // company, ordered by group name.
                var rows = report.GetSsrData(new SsrParam { comp_ids = "1", group_ids = "", from_date = new DateTime(2024, 2, 1), to_date = new DateTime(2024, 2, 29) });
                Assert.Equal(new[] { "Syrups", "Tabs" }, rows.Select(r => r.group_name));
                var tabs = rows[1];
                Assert.Equal(("P1", "Panadol", 12.50m), (tabs.prod_code, tabs.prod_name, tabs.prod_rate));
                // 100 bought minus 10 sold before the period gives an opening stock of 90.
                Assert.Equal(90, tabs.op_stock);
                // In the period, 50 bought minus 6 returned gives 44, and the bonus of 5 minus the
                // returned bonus of 1 gives 4.
                Assert.Equal((44, 4), (tabs.purch_qty, tabs.purch_bns));
                // Both invoices inside the period count, including the one late on the last day,
                // which shows to_date covers that whole day; the invoice after the period is left
                // out.
                Assert.Equal((28, 2, 30), (tabs.sale_qty, tabs.sale_bns, tabs.sale_total));
                // The sold quantity times the product rate: 28 × 12.50 = 350.
                Assert.Equal(350m, tabs.sale_val);
                // Availability contributes its 5, and transfers contribute 8 in minus 3 out = 5.
                Assert.Equal((5, 5), (tabs.avby_net, tabs.trsfr_net));
                // 48 is the purchase quantity plus its bonus (44 + 4), and 30 is sale_total;
                // availability is subtracted while transfers are added, giving 108.
                Assert.Equal(90 + 48 - 30 - 5 + 5, tabs.cl_stock);
                // Cough's NULL purchase bonus counts as zero, so its closing stock equals its
                // single purchase of 20.
                Assert.Equal((0, 20, 20), (rows[0].op_stock, rows[0].purch_qty, rows[0].cl_stock));

                // The group list narrows across both companies: 11 picks Cough from company 1 and
                // 20 picks Else from company 2. Group-name order (Else before Syrups) puts Else
                // first.
                var listed = report.GetSsrData(new SsrParam { comp_ids = "2,1", group_ids = "11,20", from_date = new DateTime(2024, 2, 1), to_date = new DateTime(2024, 2, 29) });
                Assert.Equal(new[] { "Else", "Cough" }, listed.Select(r => r.prod_name));
            }
        }

        [Fact]
        public void ExecuteSpLoadsTheProceduresRows()
        {
            using (var db = new TestDatabase())
            {
                db.Execute("INSERT INTO Organization VALUES ('Lanlarel Distributors');");
                // The procedure's rows are written back into ResultSet on the same spParam
                // instance rather than returned.
                var sp = new spParam { SpName = "sprptorg" };
                Get<ILanlarelRepository>().ExecuteSp(sp);
                Assert.Equal("Lanlarel Distributors", sp.ResultSet.Rows[0]["name"]);

                // Naming a procedure that does not exist raises an exception instead of leaving
                // ResultSet empty.
                Assert.ThrowsAny<Exception>(() => Get<ILanlarelRepository>().ExecuteSp(new spParam { SpName = "sp_missing" }));
            }
        }

        [Fact]
        public void RepositoryWritesReachTheDatabase()
        {
            using (var db = new TestDatabase())
            {
                ServerContext.User = new UserProfileDto { user_account_name = "ali" };
                var companies = Get<ICompanyRepository>();
                // Insert hands back the entity with its database-generated comp_id filled in.
                var inserted = companies.Insert(new CompanyDto { comp_name = "New" });
                Assert.True(inserted.comp_id > 0);
                Assert.Equal("New", db.Scalar($"SELECT comp_name FROM Company WHERE comp_id = {inserted.comp_id}"));
                // The audit columns are stamped with the signed-in user and the time.
                Assert.Equal("ali|ali|1", db.Scalar("SELECT insr_by || '|' || updt_by || '|' || (insr_date > '2025') FROM Company"));

                // The entity is read back through All so that the Update calls below work on a
                // stored row.
                var company = companies.All.Where(c => c.comp_id == inserted.comp_id).ToList().Single();
                company.comp_name = "Renamed";
                // Switching the user between the insert and the update shows that Update stamps
                // updt_by only and leaves insr_by alone.
                ServerContext.User = new UserProfileDto { user_account_name = "bea" };
                companies.Update(company);
                Assert.Equal("Renamed", db.Scalar($"SELECT comp_name FROM Company WHERE comp_id = {company.comp_id}"));
                Assert.Equal("ali|bea", db.Scalar("SELECT insr_by || '|' || updt_by FROM Company"));

                // This overload copies every field of the dto onto the stored row, including del,
                // which becomes true.
                companies.Update(company, new CompanyDto { comp_id = company.comp_id, comp_name = "Copied", del = true });
                Assert.Equal(true, db.Scalar("SELECT del FROM Company WHERE comp_name = 'Copied'"));

                company.comp_name = "Listed";
                // The list overload saves each element, including a single changed entity.
                companies.Update(new List<Company> { company });
                Assert.Equal("Listed", db.Scalar($"SELECT comp_name FROM Company WHERE comp_id = {company.comp_id}"));

                var groups = Get<ICompanyGroupRepository>();
                // The row is inserted with SQL behind the repository's back, so the reads below
                // must query the database rather than a cache.
                db.Execute($"INSERT INTO tblCompGroup VALUES (7, {company.comp_id}, 'g');");
                Assert.Equal(new[] { 7 }, groups.AllIncluding().Select(g => g.group_Id).ToList());
                groups.Delete(groups.All.Where(g => g.group_Id == 7).ToList().Single());
                // COUNT comes back from SQLite as a 64-bit integer, hence 0L.
                Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM tblCompGroup"));

                Assert.Equal(new[] { "Listed" }, companies.ReadIncluding(c => c.tblCompGroups).Select(c => c.comp_name).ToList());
                // Connection exposes the underlying context, so raw SQL runs on the same database
                // as the repository.
                Assert.Equal("Listed", companies.Connection.Database.SqlQuery<string>("SELECT comp_name FROM Company").Single());

                // Repositories of other types map on many threads at once.
                db.Execute("INSERT INTO UserGroup VALUES (1, 'Admin', 'all', NULL); INSERT INTO User VALUES (1, 'Zed', 'zed', 'pw', 1);");
                // Even iterations resolve and query a user repository and odd ones a company
                // repository, each from a fresh Get, so both entity types are mapped concurrently.
                Parallel.For(0, 100, i =>
                {
                    if (i % 2 == 0) Assert.Equal("Admin", Get<IUserRepository>().ReadIncluding(u => u.UserGroup).ToList().Single().UserGroup.group_name);
                    else Assert.Equal("Listed", Get<ICompanyRepository>().Read.ToList().Single().comp_name);
                });
            }
        }
    }
}
