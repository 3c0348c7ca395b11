namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 对象"Registration"数据访问接口
    /// </summary>
    public interface IRegistration
    {
    }
}
