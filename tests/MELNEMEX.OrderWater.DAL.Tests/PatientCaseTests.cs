/*
 * Checks the PatientCase DAL on a fresh database: the generic round trip, the eight pick lists,
 * and each custom query, whose row-matching rules the tests pin down by inserting rows that differ
 * in one column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELNEMEX.OrderWater.Entity;
using Xunit;

namespace MELNEMEX.OrderWater.DAL.Tests
{
    public class PatientCaseTests : DatabaseTest
    {
        [Fact]
        public void RecordIsInsertedFoundAndUpdated()
        {
            AssertRecord(PatientCase.Instance);
        }

        [Fact]
        public void PickListsComeFromTheirColumns()
        {
            // Each column gets "2", "1", "2", empty and null across five rows, and its list must
            // come back as just the column name plus 1 and plus 2, sorted.
            AssertPickLists<PatientCaseInfo>(PatientCase.Instance.Insert, new Dictionary<string, Func<List<string>>>
            {
                ["主管医生"] = PatientCase.Instance.GetDoctors,
                ["主刀医生"] = PatientCase.Instance.GetSurgeonDoctors,
                ["肿瘤部位"] = PatientCase.Instance.GetParts,
                ["术前CTMRI"] = PatientCase.Instance.GetBeforeCTMRI,
                ["术后CTMRI"] = PatientCase.Instance.GetAfterCTMRI,
                ["术后患者相片"] = PatientCase.Instance.GetSHZP,
                ["术前患者相片"] = PatientCase.Instance.GetSQZP,
                ["药敏结果"] = PatientCase.Instance.GetYMJG,
            });
        }

        [Fact]
        public void FilmIsMissingByNameAndPatientIDNumberAndIsSetOnThem()
        {
            PatientCase.Instance.Insert(new PatientCaseInfo { 姓名 = "Li", 病人ID号 = "1", 胶片地址 = "" });
            PatientCase.Instance.Insert(new PatientCaseInfo { 姓名 = "Li", 病人ID号 = "1", 胶片地址 = "" });
            PatientCase.Instance.Insert(new PatientCaseInfo { 姓名 = "Li", 病人ID号 = "2", 胶片地址 = "film" });

            Dictionary<string, PatientCaseInfo> missing = PatientCase.Instance.GetAllNoPicture();
            // Two rows share Li and patient ID number 1 yet give one key, "Li|1"; the row with a
            // film path is not listed.
            Assert.Equal(new[] { "Li|1" }, missing.Keys);
            // For duplicate keys the first row, ID 1, is the one kept.
            Assert.Equal(1, missing["Li|1"].ID);

            Assert.True(PatientCase.Instance.UpdatePicturePath("Li", "1", "new"));
            // Both Li|1 rows are set while the Li|2 row keeps its path, so every row matching both
            // name and ID number changes.
            Assert.Equal(new[] { "new", "new", "film" }, Enumerable.Range(1, 3).Select(id => PatientCase.Instance.FindByID(id).胶片地址));
        }

        [Fact]
        public void LastFollowUpIsSetOnEveryRowOfTheHospitalNumber()
        {
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H1" });
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H1" });
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H2", 末次随访状态 = "old" });

            Assert.True(PatientCase.Instance.UpdateLastSFData("H1", "2026-01-05", "alive", "none"));
            foreach (PatientCaseInfo info in new[] { PatientCase.Instance.FindByID(1), PatientCase.Instance.FindByID(2) })
            {
                // The date passed as text must read back as a DateTime at midnight of that day.
                Assert.Equal(new DateTime(2026, 1, 5), info.末次随访日期);
                Assert.Equal("alive", info.末次随访状态);
                Assert.Equal("none", info.进展或死亡时间);
            }
            // Only rows with the given hospital number change.
            Assert.Equal("old", PatientCase.Instance.FindByID(3).末次随访状态);
        }

        [Fact]
        public void HospitalNumberFindsTheLatestAdmission()
        {
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H1", 入院日期 = new DateTime(2020, 1, 1) });
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H1", 入院日期 = new DateTime(2022, 1, 1) });
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H1", 入院日期 = new DateTime(2021, 1, 1) });
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H2", 入院日期 = new DateTime(2023, 1, 1) });

            // Row 2 holds the latest admission among H1 rows; row 3 was inserted last and H2's
            // admission is later still, so neither insertion order nor other hospital numbers
            // decide the result.
            Assert.Equal(2, PatientCase.Instance.FindByHospitalNo("H1").ID);
        }

        [Fact]
        public void ContactsAreWrittenWhereHospitalNumberAndNameMatch()
        {
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H1", 姓名 = "Li" });
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H1", 姓名 = "Wang" });
            PatientCaseInfo info = PatientCase.Instance.FindByID(1);
            info.联系人1 = "c1"; info.电话1 = "p1"; info.手机1 = "m1";
            info.联系人2 = "c2"; info.电话2 = "p2"; info.手机2 = "m2";
            info.联系人3 = "c3"; info.电话3 = "p3"; info.手机3 = "m3";

            Assert.True(PatientCase.Instance.UpdateReleatedContact(info));
            PatientCaseInfo stored = PatientCase.Instance.FindByID(1);
            Assert.Equal(new[] { "c1", "p1", "m1", "c2", "p2", "m2", "c3", "p3", "m3" },
                new[] { stored.联系人1, stored.电话1, stored.手机1, stored.联系人2, stored.电话2, stored.手机2, stored.联系人3, stored.电话3, stored.手机3 });
            // Row 2 shares the hospital number but not the name, so its contacts stay empty.
            Assert.Equal("", PatientCase.Instance.FindByID(2).联系人1);
        }
    }
}
