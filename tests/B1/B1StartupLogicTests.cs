using CALLAREL.Data.Mandate;
using CALLAREL.Library;
using CALLAREL.SalaryLogicB1;
using CALLAREL.Tests.Data;
using Xunit;

namespace CALLAREL.Tests.B1
{
    [Collection("Database")]
    public partial class B1Tests : IClassFixture<B1Company>
    {
        private readonly B1Company company;

        public B1Tests(B1Company pCompany)
        {
            this.company = pCompany;
        }

        [Fact]
        public void FirstStartMakesLoginsMandatesAndTheCompanysMandateAndUser()
        {
            // PreInstall: the missing reader login, the mandates database with the demo mandate, stamped.
            Assert.True(this.company.ReaderCreatedByPreInstall);
            MandatesDataSet ds = new MandatesDataSet(TestServer.Writer + ";database=" + B1Company.Mandates, "000");
            ds.FillMandates();
            Assert.Equal(Globals.VersionExecutable.ToString(), ds.Mandates.FindByMandateID("0999").LastProgramVersion);

            // Install found no mandate for the company (the wizard runs) and made a user for the B1 user; the
            // wizard's mandate carries the company's name, address and database, and is open for that user.
            Assert.True(this.company.CopyTemplateAtFirstStart);
            ds.FillForCurrentB1Company("SBO_DEMO", 1);
            Assert.Equal("Manager", ds.Users[0].FirstName);
            Assert.Equal("B1", ds.Users[0].LastName);
            MandatesDataSet.MandatesRow mandate = ds.Mandates[0];
            Assert.Equal("0001", mandate.MandateID);
            Assert.Equal("Muster Handels AG", mandate.Name);
            Assert.Equal("3011 Bern chf", mandate.Zip + " " + mandate.City + " " + mandate.Currency);
            Assert.Equal(B1Company.Mandates + ".0001", mandate.DBName);
            Assert.True(mandate.SynchronizeExternalDB);
            Assert.Equal("DE", this.company.Startup.Language);

            // The next start (after the server check that 009 runs first) finds the company's mandate and opens it.
            B1StartupLogic next = this.company.Start();
            Assert.True(next.CheckSQLServerVersion2005());
            next.PreInstall();
            next.Install();
            Assert.False(next.CopyTemplate);
            next.SetMandate();
            Assert.Equal("0001", Globals.Mandate.MandateID);
            Assert.Equal(ds.Users[0].UserID, Globals.Mandate.User.UserID);
            Assert.Equal("0001", Globals.CurrentB1Mandate);
        }
    }
}
