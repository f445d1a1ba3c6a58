/*
 * Exercises the employee master-data logic against a demo mandate restored fresh for every test,
 * because each instance of the test class creates and disposes its own DemoMandate. A test edits
 * the bound DataView rows of EmployeesLogic, calls the validators, then calls UpdateRecord. The
 * result is read back through a new SalaryDataset, so the assertions see what reached the database
 * rather than the logic's in-memory rows. A helper writes pay slips straight into the entries
 * table to create the "already posted" months that decide whether a change goes into an existing
 * change record or starts a new one.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using CALLAREL.Constants;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Master;
using Xunit;

namespace CALLAREL.Tests.SalaryLogic
{
    /// <summary>
    /// The employee screen's logic on the demo company (Anna 100, Beat 101, Carla 102, the model 900), driven as the
    /// screen drives it: a record is loaded by its position, edited in the bound rows, validated and saved.
    /// </summary>
    [Collection("Database")]
    public class EmployeesLogicTests : IDisposable
    {
        /// <summary>
        /// Captions in the order MutationSuggestChangeReason takes them. The reason is built from
        /// the captions of the changed fields: a changed UVG code gives "UVG", and adding the grade
        /// gives "UVG, Grad", without the colon of "Grad:".
        /// </summary>
        private static readonly string[] Labels = { "AHV", "ALV", "UVG", "UVG-Kat.", "UVGZ 1", "UVGZ 2", "KTG", "BVG", "QST", "Grad:", "PLZ/Ort", "Arbeitsort", "Steuerkanton" };

        /// <summary>
        /// Uses its own mandates database name, so its databases differ from those of the classes
        /// that use the default name.
        /// </summary>
        private readonly DemoMandate demo = new DemoMandate("TestEmployeesMandates");

        public void Dispose()
        {
            this.demo.Dispose();
        }

        /// <summary>The employees of the open mandate's period, with their change records, as stored.</summary>
        internal static SalaryDataset Salary()
        {
            // Reads through the open mandate's connection string and period, so it only works
            // after DemoMandate has opened the mandate.
            SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
            ds.FillEmployeeTable();
            ds.FillEmployeeMutationsTable();
            return ds;
        }

        internal static SalaryDataset.EmployeesRow Employee(SalaryDataset pDs, string pNumber)
        {
            // SingleOrDefault returns null when the number isn't stored, which the delete test
            // relies on. It throws if two rows share a number.
            return pDs.Employees.Cast<SalaryDataset.EmployeesRow>().SingleOrDefault(e => e.EmployeeNumber == pNumber);
        }

        private static SalaryDataset.EmployeesMutationsRow[] Mutations(SalaryDataset pDs, int pEmployee)
        {
            // Ordered by suffix, so index 0 is the entry record (suffix 0) and each later index is
            // a later change record.
            return pDs.EmployeesMutations.Cast<SalaryDataset.EmployeesMutationsRow>().Where(m => m.EmployeeID == pEmployee).OrderBy(m => m.Suffix).ToArray();
        }

        /// <summary>Pay slips of Anna (employee 1, entry record) posted for January to March.</summary>
        private static void PostAnnaUntilMarch()
        {
            SalaryDataset ds = Salary();
            // Three rows dated the 25th of January, February and March, each 6500 on wage type 1
            // against suffix 0. Postings reaching into March are what push a new change record to
            // 1 April.
            for (int iMonth = 1; iMonth <= 3; iMonth++)
            {
                SalaryDataset.EntriesRow row = ds.Entries.NewEntriesRow();
                row.EmployeeID = 1;
                row.WageTypeID = 1;
                row.Period = Globals.Mandate.Period;
                row.Suffix = 0;
                row.Valuta = new DateTime(2025, iMonth, 25);
                row.BookingDate = row.Valuta;
                row.Quantity = 1;
                row.Base = 6500m;
                row.Operator = 1;
                row.Result = 6500m;
                row.MinMax = 0;
                ds.Entries.AddEntriesRow(row);
            }
            // Writes through the table adapter directly, without pay slip creation, so only the
            // entries table changes.
            ds.TAEntries.Update(ds.Entries);
        }

        private static EmployeesLogic Load(string pNumber, out int pPosition)
        {
            // GetAllRecords must come first, because GetByEmployeeNumber returns a position within
            // the loaded view. LoadRecord then loads the details of that position, including the
            // change records.
            EmployeesLogic logic = new EmployeesLogic();
            logic.GetAllRecords();
            pPosition = logic.GetByEmployeeNumber(pNumber);
            logic.LoadRecord(pPosition);
            return logic;
        }

        [Fact]
        public void SavesANewEmployeeWithHisEntryRecord()
        {
            EmployeesLogic logic = new EmployeesLogic();
            DataView all = logic.GetAllRecords();
            logic.AddNew();
            // The new row is taken from position 0 of the view that was returned before AddNew.
            DataRowView employee = all[0];
            employee[logic.ColumnEmployeesPersonalNumber] = "200";
            employee[logic.ColumnEmployeesFirstName] = "Dora";
            employee[logic.ColumnEmployeesLastName] = "Neu";
            employee[logic.ColumnEmployeesBirthday] = new DateTime(1990, 5, 10);
            employee[logic.ColumnEmployeesSex] = "F";
            employee[logic.ColumnEmployeesEntryDate] = new DateTime(2025, 3, 1);
            // EndEdit commits the row view, so the values are in the table before the zip lookup
            // and validation read them.
            employee.EndEdit();
            // Entering zip 8400 fills postal code and city. After saving, the stored city is
            // Winterthur and the entry record's cantons are ZH.
            logic.EmployeesZipEntered("8400");
            // The position is looked up only now, because the number "200" was set just above.
            int position = logic.GetByEmployeeNumber("200");
            Assert.Empty(logic.ValidateRecord(position));
            // 0 here: a new employee without postings needs no further change record.
            Assert.Equal(0, logic.MutationsValidate());
            logic.UpdateRecord(position);

            // Her address follows the residence of the entry record, which starts at her entry.
            SalaryDataset ds = Salary();
            SalaryDataset.EmployeesRow dora = Employee(ds, "200");
            Assert.Equal(new[] { "8400", "Winterthur" }, new[] { dora.PostalCode, dora.City });
            Assert.True(dora.CurrentlyPayed);
            // Single asserts that saving created exactly one change record, the entry record with
            // suffix 0.
            SalaryDataset.EmployeesMutationsRow entry = Mutations(ds, dora.EmployeeID).Single();
            Assert.Equal(new object[] { 0, "Entry", new DateTime(2025, 3, 1), "ZH", "ZH", "1", "A" },
                new object[] { entry.Suffix, entry.MutationType, entry.FromDate, entry.ResidenceCanton, entry.WorkingCanton, entry.AHVCode, entry.UVGCat });
        }

        [Fact]
        public void AChangedCodeAfterPostingsStartsANewChangeRecord()
        {
            PostAnnaUntilMarch();
            int position;
            EmployeesLogic logic = Load("100", out position);
            // The first row of the change-record view is the record the edit goes into.
            DataRowView current = logic.MutationGetDataTable().DefaultView[0];
            current[logic.ColumnMutationUVGcode] = "2";
            current.EndEdit();

            // Posted until March: the new record can only start in April, not earlier.
            Assert.Equal(8, logic.MutationsValidate());
            Assert.Equal(new DateTime(2025, 4, 1), logic.MutationSuggestDateToRegister());
            // 1 March lies inside the posted months, so creating a record from that date throws
            // instead of saving.
            Assert.Throws<CALLARELErrorException>(() => logic.MutationCreateNewSuffix(false, new DateTime(2025, 3, 1), "UVG"));
            string reason = logic.MutationSuggestChangeReason(Labels[0], Labels[1], Labels[2], Labels[3], Labels[4], Labels[5], Labels[6], Labels[7],
                Labels[8], Labels[9], Labels[10], Labels[11], Labels[12], false);
            Assert.Equal("UVG", reason);
            logic.MutationCreateNewSuffix(false, logic.MutationSuggestDateToRegister(), reason, true);
            logic.UpdateRecord(position);

            SalaryDataset.EmployeesMutationsRow[] anna = Mutations(Salary(), 1);
            // Saving closed the entry record on 31 March, the day before the new record starts,
            // and left the old code 1 in it.
            Assert.Equal(new object[] { "1", new DateTime(2025, 3, 31) }, new object[] { anna[0].UVGCode, anna[0].ToDate });
            Assert.Equal(new object[] { 1, "2", new DateTime(2025, 4, 1), "CodeChanges", "UVG", true },
                new object[] { anna[1].Suffix, anna[1].UVGCode, anna[1].FromDate, anna[1].MutationType, anna[1].ChangeReason, anna[1].IsToDateNull() });

            // The new record has no postings yet: a further change stays in it and its reason grows.
            logic.LoadRecord(position);
            current = logic.MutationGetDataTable().DefaultView[0];
            current[logic.ColumnMutationOccupationGrade] = 80m;
            current.EndEdit();
            // 7 instead of 8: the newest record has no postings, so the change is taken into it
            // rather than starting another record.
            Assert.Equal(7, logic.MutationsValidate());
            Assert.Equal("UVG, Grad", logic.MutationSuggestChangeReason(Labels[0], Labels[1], Labels[2], Labels[3], Labels[4], Labels[5], Labels[6],
                Labels[7], Labels[8], Labels[9], Labels[10], Labels[11], Labels[12], true));
            // Drops the unsaved grade so that it never reaches the database before the next
            // employee is loaded.
            logic.DiscardChanges();

            // Beat has no postings: his change is made in his entry record.
            logic = Load("101", out position);
            current = logic.MutationGetDataTable().DefaultView[0];
            current[logic.ColumnMutationUVGcode] = "2";
            current.EndEdit();
            Assert.Equal(0, logic.MutationsValidate());
        }

        [Fact]
        public void AnEmployeeWhoLeftComesBackWithAReEntryRecord()
        {
            SalaryDataset ds = Salary();
            // The departure is written straight into the tables: a retire date, not paid any more,
            // and the entry record closed on the same 28 February.
            Employee(ds, "101").RetireDate = new DateTime(2025, 2, 28);
            Employee(ds, "101").CurrentlyPayed = false;
            ds.EmployeesMutations.FindByEmployeeIDSuffixPeriod(2, 0, Globals.Mandate.Period).ToDate = new DateTime(2025, 2, 28);
            ds.TAEmployees.Update(ds.Employees);
            ds.TAEmployeesMutations.Update(ds.EmployeesMutations);

            int position;
            EmployeesLogic logic = Load("101", out position);
            Assert.True(logic.EmployeesHasCompletelyRetired);
            DataRowView beat0 = logic.GetAllRecords()[position];
            // A new entry date after the retire date, together with CurrentlyPayed set to true,
            // makes MutationsValidate return 5.
            beat0[logic.ColumnEmployeesEntryDate] = new DateTime(2025, 9, 1);
            beat0.EndEdit();
            logic.EmployeesCurrentlyPayed = true;
            Assert.Equal(5, logic.MutationsValidate());
            // The first argument true asks for a re-entry record. The suggested date turns out to
            // be the new entry date, 1 September, as the stored record shows.
            logic.MutationCreateNewSuffix(true, logic.MutationSuggestDateToRegister(), string.Empty);
            logic.UpdateRecord(position);

            ds = Salary();
            // Saving the re-entry clears the retire date again, while the old record keeps its 28
            // February end.
            Assert.True(Employee(ds, "101").IsRetireDateNull());
            SalaryDataset.EmployeesMutationsRow[] beat = Mutations(ds, 2);
            Assert.Equal(new DateTime(2025, 2, 28), beat[0].ToDate);
            Assert.Equal(new object[] { "ReEntry", new DateTime(2025, 9, 1), true }, new object[] { beat[1].MutationType, beat[1].FromDate, beat[1].IsToDateNull() });
        }

        [Fact]
        public void SavesBanksAndChildren()
        {
            int position;
            EmployeesLogic logic = Load("101", out position);
            // -1 before any percentage bank is added. After adding one bank at 30 percent, the
            // value reads 30.
            Assert.Equal(-1m, logic.BancsCurrentAmountRepartition());
            DataRow bank = logic.BancsGetRowEmpty();
            Assert.Equal("1", bank[logic.ColumnBancsMethod]);
            bank[logic.ColumnBancsMethod] = SalaryConstants.methodPercent;
            bank[logic.ColumnBancsAmount] = 30m;
            bank[logic.ColumnBancsName] = "Raiffeisen";
            bank[logic.ColumnBancsIBAN] = "CH9300762011623852957";
            logic.BancsAddRow(bank);
            Assert.Equal(30m, logic.BancsCurrentAmountRepartition());
            DataRow child = logic.ChildrenGetRowEmpty();
            child[logic.ColumnChildrenName] = "Lea";
            child[logic.ColumnChildrenBirthday] = new DateTime(2020, 2, 2);
            // Children are added to their table directly, while banks go through BancsAddRow.
            logic.ChildrenGetDataTable().Rows.Add(child);
            Assert.True(logic.BancsValidate() && logic.ChildrenValidate());
            logic.UpdateRecord(position);

            SalaryDataset ds = Salary();
            ds.FillEmployeeAllBancs();
            ds.TAChildren.Fill(ds.EmployeesChildren, Globals.Mandate.Period);
            // Employee 2 already had one bank in the demo data. Ordered by bank ID, the new bank
            // comes after it.
            Assert.Equal(new[] { "UBS Switzerland AG", "Raiffeisen" }, ds.EmployeesBancs.Cast<SalaryDataset.EmployeesBancsRow>().Where(b => b.EmployeeID == 2).OrderBy(b => b.EmployeeBancID).Select(b => b.BancName));
            Assert.Equal("Lea", ds.EmployeesChildren.Cast<SalaryDataset.EmployeesChildrenRow>().Single(c => c.EmployeeID == 2).Name);

            // A second bank taking the rest of the pay, or a child without a name, is refused.
            logic.LoadRecord(position);
            DataRow rest = logic.BancsGetRowEmpty();
            rest[logic.ColumnBancsMethod] = SalaryConstants.methodRest;
            logic.BancsAddRow(rest);
            logic.ChildrenGetDataTable().Rows.Add(logic.ChildrenGetRowEmpty());
            // The rest-method bank is refused, and the child row without a name fails
            // ChildrenValidate.
            Assert.False(logic.BancsValidate());
            Assert.False(logic.ChildrenValidate());
        }

        [Fact]
        public void CopiesAnEmployeeAndDeletesTheCopy()
        {
            PostAnnaUntilMarch();
            int position;
            EmployeesLogic logic = Load("100", out position);
            // With 100, 101 and 102 in use, the copy receives number 103, which CopyGetLastCopied
            // reports.
            logic.CopyRecord(position);
            Assert.Equal("103", logic.CopyGetLastCopied);

            // The copy has Anna's data and wage type, not her social insurance number, and an entry record of its own.
            SalaryDataset ds = Salary();
            ds.TAEmployeesWageTypes.FillByPeriod(ds.EmployeesWageTypes, Globals.Mandate.Period);
            SalaryDataset.EmployeesRow copy = Employee(ds, "103");
            Assert.Equal(new object[] { "Anna", "Muster", true, false }, new object[] { copy.FirstName, copy.LastName, copy.IsSVNumberNull(), copy.Model });
            // The copy's single change record is an entry record starting 1 March 2015, the
            // original's dates, not the day of copying.
            Assert.Equal(new object[] { 0, "Entry", new DateTime(2015, 3, 1) }, Mutations(ds, copy.EmployeeID).Select(m => new object[] { m.Suffix, m.MutationType, m.FromDate }).Single());
            Assert.Equal(6500m, ds.EmployeesWageTypes.Cast<SalaryDataset.EmployeesWageTypesRow>().Single(w => w.EmployeeID == copy.EmployeeID).Base);

            // Anna has posted pay slips and can't be deleted; her copy can, with all its details.
            Assert.Throws<CALLARELWarningException>(() => logic.DeleteRecord(logic.GetByEmployeeNumber("100")));
            logic.DeleteRecord(logic.GetByEmployeeNumber("103"));
            ds = Salary();
            ds.TAEmployeesWageTypes.FillByPeriod(ds.EmployeesWageTypes, Globals.Mandate.Period);
            Assert.Null(Employee(ds, "103"));
            Assert.NotNull(Employee(ds, "100"));
            // Uses the copy's ID read before deletion. No change records or wage types remain
            // under that ID.
            Assert.Empty(Mutations(ds, copy.EmployeeID));
            Assert.DoesNotContain(ds.EmployeesWageTypes.Cast<SalaryDataset.EmployeesWageTypesRow>(), w => w.EmployeeID == copy.EmployeeID);
        }

        [Fact]
        public void AppliesAModelToANewEmployee()
        {
            EmployeesLogic logic = new EmployeesLogic();
            logic.GetAllRecords();
            // Model 900 is in the view only while models are shown, so the lookup and copy must
            // happen after this call.
            logic.EmployeesShowModels(true);
            // Copying a model makes a regular employee. The stored copy is number 103, with Model
            // false and CurrentlyPayed true.
            logic.CopyRecord(logic.GetByEmployeeNumber("900"));
            Assert.Equal("M01", logic.EmployeesGetNewModelNumber());
            logic.EmployeesShowModels(false);
            // Hiding models again takes 900 out of the view, so its lookup returns -1.
            Assert.Equal(-1, logic.GetByEmployeeNumber("900"));

            SalaryDataset ds = Salary();
            ds.TAEmployeesWageTypes.FillByPeriod(ds.EmployeesWageTypes, Globals.Mandate.Period);
            SalaryDataset.EmployeesRow employee = Employee(ds, logic.CopyGetLastCopied);
            Assert.Equal(new object[] { "103", false, true }, new object[] { employee.EmployeeNumber, employee.Model, employee.CurrentlyPayed });
            Assert.Equal(1m, ds.EmployeesWageTypes.Cast<SalaryDataset.EmployeesWageTypesRow>().Single(w => w.EmployeeID == employee.EmployeeID).Quantity);
            Assert.Equal("ZH", Mutations(ds, employee.EmployeeID).Single().WorkingCanton);
        }

        [Fact]
        public void RefusesMissingFieldsWrongInsuranceNumbersAndCertificateConflicts()
        {
            EmployeesLogic logic = new EmployeesLogic();
            DataView all = logic.GetAllRecords();
            logic.AddNew();
            // Position 0 is the empty new row. The result lists the missing columns in this fixed
            // order.
            ArrayList missing = logic.ValidateRecord(0);
            Assert.Equal(new[] { "EmployeeNumber", "FirstName", "LastName", "Birthday", "Sex", "EntryDate" }, missing.Cast<string>());
            // Discarding removes the new row, so the positions looked up next refer only to stored
            // employees.
            logic.DiscardChanges();

            // A social insurance number with a wrong check digit is refused, Anna's passes; an old AHV number needs its form.
            int beat = logic.GetByEmployeeNumber("101");
            Assert.Empty(logic.ValidateRecord(beat));
            // Written into the view without EndEdit, and ValidateRecord still reports it.
            all[beat][logic.ColumnEmployeesSVNNumber] = "7569876543210";
            Assert.Equal(new[] { "SVNumber" }, logic.ValidateRecord(beat).Cast<string>());
            int anna = logic.GetByEmployeeNumber("100");
            all[anna][logic.ColumnEmployeesAHVNumber] = "123.45.678.113";
            // This old AHV number in dotted form passes, and one changed digit is enough to make
            // it fail.
            Assert.Empty(logic.ValidateRecord(anna));
            all[anna][logic.ColumnEmployeesAHVNumber] = "123.45.978.113";
            Assert.Equal(new[] { "AHVNumber" }, logic.ValidateRecord(anna).Cast<string>());
            // Cleared so that the next check reports only the expense and lessons fields.
            all[anna][logic.ColumnEmployeesAHVNumber] = DBNull.Value;

            // Approved expense rules need canton and date; hours and lessons per week exclude each other.
            all[anna][logic.ColumnEmployeesExpenseRegulation] = true;
            all[anna][logic.ColumnEmployeesLessonsPerWeek] = 10m;
            // The expense flag is reported together with its two missing companions, followed by
            // the lessons field.
            Assert.Equal(new[] { "ExpenseRegulation", "ExpenseRegulationCanton", "ExpenseRegulationDate", "LessonsPerWeek" }, logic.ValidateRecord(anna).Cast<string>());
        }

        [Fact]
        public void RefusesALeavingDateBeforeThePostedMonthAndAnEntryAfterLeaving()
        {
            PostAnnaUntilMarch();
            int position;
            EmployeesLogic logic = Load("100", out position);
            DataRowView anna = logic.GetAllRecords()[position];
            anna[logic.ColumnEmployeesRetireDate] = new DateTime(2025, 2, 15);
            anna.EndEdit();
            // 2: leaving on 15 February falls before the end of the posted months, which run
            // through March.
            Assert.Equal(2, logic.MutationsValidate());
            anna[logic.ColumnEmployeesRetireDate] = new DateTime(2025, 3, 20);
            anna.EndEdit();
            // 0: leaving on 20 March, inside the last posted month, is accepted.
            Assert.Equal(0, logic.MutationsValidate());
            anna[logic.ColumnEmployeesEntryDate] = new DateTime(2025, 4, 1);
            anna.EndEdit();
            // 1: an entry date of 1 April, after the 20 March leaving date, is refused.
            Assert.Equal(1, logic.MutationsValidate());
        }

        [Fact]
        public void TheStartScreenFollowsTheSetupOfTheMasterData()
        {
            MasterHelper helper = new MasterHelper();
            // 3 counts the employees 100 to 102, without model 900.
            Assert.Equal(3, helper.GetTotalEmployees());
            Assert.True(helper.HasContributionsCompleted());
            Assert.True(helper.HasWithholdDefined());

            // Carla becomes subject to withholding tax, whose tariffs aren't loaded.
            SalaryDataset ds = Salary();
            ds.EmployeesMutations.FindByEmployeeIDSuffixPeriod(3, 0, Globals.Mandate.Period).WithHoldCat = "1";
            ds.TAEmployeesMutations.Update(ds.EmployeesMutations);
            // The same helper answers differently after the update, so it reads the stored change
            // records on each call.
            Assert.False(helper.HasWithholdDefined());
        }
    }
}
