/*
 * Checks entity rules without the UI: the Remove validation ruleset on Benefit, refusal of
 * Drug.Save, equality and cloning of LogicalOperation and Condition, a round trip through
 * CompressHelper, and a run of UpdateUtility.exe as its own process over a temporary folder tree.
 * The tests share no state. The last test builds its own directory under the temp path and deletes
 * it at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Directory = System.IO.Directory;
using System.Linq;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Xunit;

namespace Tests
{
    public class EntityTests
    {
        [Fact]
        public void RemoveRulesetOfBenefitNamesEachMissingField()
        {
            Benefit benefit = new Benefit();
            // Validating an empty benefit with the Remove ruleset gives one result per cancel
            // field. The keys are sorted, so the check does not depend on the order in which the
            // validator yields them.
            ValidationResults invalid = Validation.Validate(benefit, "Remove");
            Assert.Equal(new[] { "CancelDate", "CancelDoctorId", "CancelReasonId" }, invalid.Select(r => r.Key).OrderBy(k => k));

            // A cancel date one day ahead must fail the date rule with its own message, apart from
            // the missing-field results.
            benefit.CancelDate = DateTime.Today.AddDays(1);
            Assert.Contains(Validation.Validate(benefit, "Remove"), r => r.Message == "Дата снятия с учета больше сегодняшней");

            // A cancel date of today passes the date rule, so with both ids set the whole Remove
            // ruleset is valid.
            benefit.CancelDate = DateTime.Today;
            benefit.CancelDoctorId = Guid.NewGuid();
            benefit.CancelReasonId = Guid.NewGuid();
            Assert.True(Validation.Validate(benefit, "Remove").IsValid);
        }

        [Fact]
        public void DrugIsNotSavedWithoutPacking()
        {
            // Save throws BusinessLogicException rather than returning. Its ValidationResults
            // carry both the packing message and the package name message, compared without regard
            // to order.
            BusinessLogicException error = Assert.Throws<BusinessLogicException>(() => new Drug { Packing = 0 }.Save());
            Assert.Equal(new[] { "Фасовка должна быть больше 0", "Не задано наименование упаковки" }.OrderBy(m => m),
                error.ValidationResults.Select(r => r.Message).OrderBy(m => m));
        }

        [Fact]
        public void LogicalOperationComparesItsConditionsInAnyOrderAndClonesDeeply()
        {
            LogicalOperation and = new LogicalOperation(LogicalOperationType.And);
            and.Conditions.Add(new Condition("_id", Comparison.Equal, 5));
            and.Conditions.Add(new Condition("_name", Comparison.NotEqual, "Ива%"));
            LogicalOperation reversed = new LogicalOperation(LogicalOperationType.And);
            reversed.Conditions.Add(new Condition("_name", Comparison.NotEqual, "Ива%"));
            reversed.Conditions.Add(new Condition("_id", Comparison.Equal, 5));
            // The same two conditions were added in opposite orders, so this equality holds only
            // if LogicalOperation ignores the order of its Conditions.
            Assert.Equal(and, reversed);

            // Clone must copy the Condition objects too: setting the copy's first value to 6
            // leaves the original at 5 and makes the two unequal.
            LogicalOperation copy = (LogicalOperation)and.Clone();
            ((Condition)copy.Conditions[0]).Value = 6;
            Assert.NotEqual(and, copy);
            Assert.Equal(5, ((Condition)and.Conditions[0]).Value);

            // An Or with a single condition equals that bare Condition. A Comparison outside the
            // enum, cast from 9, is refused by the constructor with ArgumentOutOfRangeException.
            LogicalOperation single = new LogicalOperation(LogicalOperationType.Or);
            single.Conditions.Add(new Condition("_id", Comparison.Equal, 5));
            Assert.True(single.Equals(new Condition("_id", Comparison.Equal, 5)));
            Assert.Throws<ArgumentOutOfRangeException>(() => new Condition("_id", (Comparison)9, 5));
        }

        [Fact]
        public void CompressedDirectoryListRoundTrips()
        {
            List<Country> countries = new List<Country> { new Country(), new Country() };
            countries[0].Name = "Россия";
            countries[1].Name = "Германия";
            // The same known-types array goes to both calls, and the unpacked list must keep the
            // element order as well as the names.
            byte[] packed = CompressHelper.CompressList(countries, new[] { typeof(Country) });
            List<Country> unpacked = CompressHelper.DecompressList<Country>(packed, new[] { typeof(Country) });
            Assert.Equal(new[] { "Россия", "Германия" }, unpacked.Select(c => c.Name));
        }

        [Fact]
        public void UpdateUtilityCopiesTheUpdateOverTheInstallFolderAndDeletesIt()
        {
            // A unique folder under the temp path keeps repeated runs from sharing files.
            string root = Path.Combine(Path.GetTempPath(), "update-test-" + Guid.NewGuid().ToString("N"));
            string from = Path.Combine(root, "update");
            string to = Path.Combine(root, "install");
            // The update folder holds a new Client.exe and a nested Reports file. The install
            // folder holds an old Client.exe and a local file absent from the update, which must
            // survive the copy.
            Directory.CreateDirectory(Path.Combine(from, "Reports"));
            Directory.CreateDirectory(to);
            File.WriteAllText(Path.Combine(from, "Client.exe"), "new");
            File.WriteAllText(Path.Combine(from, "Reports", "r.rdlc"), "report");
            File.WriteAllText(Path.Combine(to, "Client.exe"), "old");
            File.WriteAllText(Path.Combine(to, "local.txt"), "kept");
            string marker = Path.Combine(root, "restarted");

            // The utility is looked up in the folder of the test assembly, so it has to be present
            // in the test output.
            string utility = Path.Combine(Path.GetDirectoryName(new Uri(typeof(EntityTests).Assembly.CodeBase).LocalPath), "UpdateUtility.exe");
            // Arguments are the update folder, the install folder, 999999, then /bin/touch with
            // the marker path. The marker appearing shows that the utility ran that command.
            ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\" 999999 /bin/touch \"{3}\"", utility, from, to, marker));
            info.UseShellExecute = false;
            info.WorkingDirectory = root;
            // The utility must exit within 60 seconds; WaitForExit returns false on timeout, which
            // fails the assert.
            using (Process process = Process.Start(info))
                Assert.True(process.WaitForExit(60000));
            // The touch process can still be running after the utility exits, so the marker is
            // polled up to 50 times at 100 ms, about 5 seconds.
            for (int i = 0; i < 50 && !File.Exists(marker); i++)
                System.Threading.Thread.Sleep(100);

            // Checks the overwritten file, the newly copied nested file and the untouched local
            // file, then that the update folder was removed.
            Assert.Equal("new", File.ReadAllText(Path.Combine(to, "Client.exe")));
            Assert.Equal("report", File.ReadAllText(Path.Combine(to, "Reports", "r.rdlc")));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(to, "local.txt")));
            Assert.False(Directory.Exists(from));
            Assert.True(File.Exists(marker));
            Directory.Delete(root, true);
        }
    }
}
