using Newtonsoft.Json;

namespace Petal.Wework.Models
{
    /// <summary>
    /// Base of the replies: the result fields that every reply carries, error replies included.
    /// </summary>
    public class WechatWorkResponse
    {
        /// <summary>
        /// 0 on success.
        /// </summary>
        [JsonProperty("errcode")]
        public int ErrorCode { get; set; }

        [JsonProperty("errmsg")]
        public string ErrorMessage { get; set; }
    }
}
