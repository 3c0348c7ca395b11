namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 对象"Patient"数据访问接口
    /// </summary>
    public interface IPatient
    {
    }
}
