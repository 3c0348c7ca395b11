/*
 * Checks that each update returns false when it matches no row and that each find returns null
 * when nothing matches.
 */
using MELNEMEX.OrderWater.Entity;
using Xunit;

namespace MELNEMEX.OrderWater.DAL.Tests
{
    public class NoMatchTests : DatabaseTest
    {
        [Fact]
        public void UpdatesThatMatchNoRowReturnFalse()
        {
            Patient.Instance.Insert(new PatientInfo { 姓名 = "Li", ID号 = "1" });
            PatientCase.Instance.Insert(new PatientCaseInfo { 姓名 = "Li", 病人ID号 = "1", 住院号 = "H1" });
            PatientCaseInfo renamed = PatientCase.Instance.FindByID(1);
            // The case keeps hospital number H1 but now carries a name no stored row has, so the
            // contact update finds nothing.
            renamed.姓名 = "Wang";

            // The name matches but the ID number does not; both must match.
            Assert.False(Patient.Instance.UpdatePicturePath("Li", "2", "film"));
            Assert.False(PatientCase.Instance.UpdatePicturePath("Wang", "1", "film"));
            Assert.False(PatientCase.Instance.UpdateLastSFData("H2", "2026-01-05", "alive", "none"));
            Assert.False(PatientCase.Instance.UpdateReleatedContact(renamed));
            Assert.False(Patient.Instance.UpdateReported(2, true));
        }

        [Fact]
        public void FindsThatMatchNothingGiveNull()
        {
            Patient.Instance.Insert(new PatientInfo());
            PatientCase.Instance.Insert(new PatientCaseInfo { 住院号 = "H1" });

            Assert.Null(Patient.Instance.FindByID(2));
            Assert.Null(PatientCase.Instance.FindByHospitalNo("H2"));
        }
    }
}
