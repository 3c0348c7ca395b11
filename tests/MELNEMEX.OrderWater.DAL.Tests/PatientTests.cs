/*
 * Checks the Patient DAL on a fresh database: the generic round trip, six pick lists, the film
 * lookup and update, the reminding flag, the reminder query and the reported flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELNEMEX.OrderWater.Entity;
using Xunit;

namespace MELNEMEX.OrderWater.DAL.Tests
{
    public class PatientTests : DatabaseTest
    {
        [Fact]
        public void RecordIsInsertedFoundAndUpdated()
        {
            AssertRecord(Patient.Instance);
        }

        [Fact]
        public void PickListsComeFromTheirColumns()
        {
            AssertPickLists<PatientInfo>(Patient.Instance.Insert, new Dictionary<string, Func<List<string>>>
            {
                ["主管医生"] = Patient.Instance.GetDoctors,
                ["床号"] = Patient.Instance.GetBedNumbers,
                ["肿瘤部位"] = Patient.Instance.GetParts,
                ["术后CTMRI"] = Patient.Instance.GetCTMRI,
                ["术后相片"] = Patient.Instance.GetSHZP,
                ["术前影像"] = Patient.Instance.GetSQYX,
            });
        }

        [Fact]
        public void FilmIsMissingWhenPathIsNullOrEmptyAndIsSetByNameAndIDNumber()
        {
            // Null and empty paths both count as missing; the rows differ in name or ID number to
            // show that the update needs both.
            Patient.Instance.Insert(new PatientInfo { 姓名 = "Li", ID号 = "1", 胶片地址 = null });
            Patient.Instance.Insert(new PatientInfo { 姓名 = "Li", ID号 = "1", 胶片地址 = "" });
            Patient.Instance.Insert(new PatientInfo { 姓名 = "Wang", ID号 = "2", 胶片地址 = "" });
            Patient.Instance.Insert(new PatientInfo { 姓名 = "Li", ID号 = "2", 胶片地址 = "film" });

            Dictionary<string, PatientInfo> missing = Patient.Instance.GetAllNoPicture();
            // Keys are sorted before comparing because the dictionary's order is not asserted.
            Assert.Equal(new[] { "Li|1", "Wang|2" }, missing.Keys.OrderBy(k => k));
            Assert.Equal(1, missing["Li|1"].ID);

            Assert.True(Patient.Instance.UpdatePicturePath("Li", "1", "new"));
            // Rows 1 and 2 match Li|1 and are set; Wang|2 stays empty and Li|2 keeps its film.
            Assert.Equal(new[] { "new", "new", "", "film" }, Enumerable.Range(1, 4).Select(id => Patient.Instance.FindByID(id).胶片地址));
        }

        [Fact]
        public void RemindingIsDisabledAndEnabled()
        {
            Patient.Instance.Insert(new PatientInfo());
            Patient.Instance.UpdateReminding(1, false);
            Assert.False(Patient.Instance.GetReminding(1));
            Patient.Instance.UpdateReminding(1, true);
            Assert.True(Patient.Instance.GetReminding(1));
        }

        [Fact]
        public void RemindingIsEnabledForMissingRowOrNullValue()
        {
            Patient.Instance.Insert(new PatientInfo());
            // A row with no stored flag, and an ID with no row at all, both read as enabled.
            Assert.True(Patient.Instance.GetReminding(1));
            Assert.True(Patient.Instance.GetReminding(2));
        }

        [Fact]
        public void RemindingPatientsAreTheNewest20DischargedBeforeTheCutoffWithoutReview()
        {
            // Twenty-one patients discharged 31 to 51 days ago, all before a 30-day cutoff.
            for (int day = 31; day <= 51; day++)
            {
                Patient.Instance.Insert(new PatientInfo { 姓名 = "P" + day, 出院时间 = DateTime.Now.AddDays(-day) });
            }
            // A row qualifies only with a NULL review time, so that column is cleared with raw
            // SQL.
            Execute("Update Patient set 复诊时间=null");

            // Newest discharge first and capped at 20: days 31 to 50 come back and P51 is dropped.
            Assert.Equal(Enumerable.Range(31, 20).Select(day => "P" + day), Patient.Instance.GetRemindingPatient(30).Select(p => p.姓名));
        }

        [Fact]
        public void RemindingPatientsLeaveOutPlaceholderDateLaterDischargeAndReviewedPatients()
        {
            Patient.Instance.Insert(new PatientInfo { 姓名 = "due", 出院时间 = DateTime.Now.AddDays(-31) });
            // The early placeholder discharge date is left out even though it lies before the
            // cutoff.
            Patient.Instance.Insert(new PatientInfo { 姓名 = "placeholder", 出院时间 = new DateTime(1753, 1, 1) });
            Patient.Instance.Insert(new PatientInfo { 姓名 = "later", 出院时间 = DateTime.Now.AddDays(-29) });
            Execute("Update Patient set 复诊时间=null");
            // Inserted after the clearing update, this row keeps its inserted review time and so
            // counts as reviewed.
            Patient.Instance.Insert(new PatientInfo { 姓名 = "reviewed", 出院时间 = DateTime.Now.AddDays(-40) });

            Assert.Equal(new[] { "due" }, Patient.Instance.GetRemindingPatient(30).Select(p => p.姓名));
        }

        [Fact]
        public void ReportedIsStoredAsYesOrNo()
        {
            Patient.Instance.Insert(new PatientInfo());
            // The bool is stored as the text 是 or 否, not as a number.
            Assert.True(Patient.Instance.UpdateReported(1, true));
            Assert.Equal("是", Patient.Instance.FindByID(1).汇报);
            Assert.True(Patient.Instance.UpdateReported(1, false));
            Assert.Equal("否", Patient.Instance.FindByID(1).汇报);
        }
    }
}
