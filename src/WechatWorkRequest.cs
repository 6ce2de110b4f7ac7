namespace Petal.Wework.Models
{
    /// <summary>
    /// Base of the request bodies. It adds no fields of its own.
    /// </summary>
    public class WechatWorkRequest
    {
    }
}
