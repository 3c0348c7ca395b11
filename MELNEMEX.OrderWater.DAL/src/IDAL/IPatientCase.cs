namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 对象"PatientCase"数据访问接口
    /// </summary>
    public interface IPatientCase
    {
    }
}
