/*
 * Holds the meetingid from a create reply; stays null if the key is absent.
 */
using Newtonsoft.Json;
namespace Petal.Wework.Models
{
    public class MettingCreateResponse : WechatWorkResponse
    {
        [JsonProperty("meetingid")]
        public string MeetingID { get; set; } = null;
    }
}
