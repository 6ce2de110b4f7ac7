/*
 * Checks the Newtonsoft.Json mapping of the meeting models. Request objects are serialized and
 * compared structurally with expected bodies, and replies are deserialized from fixed strings and
 * their properties asserted. The get test round-trips a full body, then checks which values a
 * sparse body leaves at their initial settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Petal.Wework.Models;
using Xunit;

namespace Petal.Wework.Tests
{
    public class MeetingJsonTests
    {
        /// <summary>
        /// Both sides are parsed into JTokens, so the comparison ignores whitespace, property order
        /// and the single quotes in the expected literals. On a mismatch the actual JSON becomes
        /// the failure message.
        /// </summary>
        private static void AssertBody(string expected, object model)
        {
            var actual = JToken.Parse(JsonConvert.SerializeObject(model));
            Assert.True(JToken.DeepEquals(JToken.Parse(expected), actual), actual.ToString());
        }

        [Fact]
        public void CreateRequestSerializesFieldsAndDefaults()
        {
            // The collection initializers add items to lists the models already create, so UserIds
            // and PreMeetingReminders must be non-null right after construction.
            var request = new MettingCreateRequest
            {
                AdminUserID = "admin",
                MeetingTitle = "Weekly",
                StartTime = 1700000000,
                Duration = 3600,
                Invitees = new MettingCreateRequest.Types.InviteeList { UserIds = { "lisi", "wangwu" } },
                MeetingSettings = new MettingCreateRequest.Types.Settings
                {
                    MeetingPassword = "1234",
                    Hosts = new MettingCreateRequest.Types.Settings.Types.HostList { UserIds = { "admin" } },
                    RingUsers = new MettingCreateRequest.Types.Settings.Types.RingUserList()
                },
                RecurrenceSettings = new MettingCreateRequest.Types.ReminderSettings { PreMeetingReminders = { 15 } }
            };

            // Unset properties are still written: unset strings as null, and unset settings and
            // reminder fields with their initial values, such as allow_enter_before_host true,
            // remind_scope 3, enable_enter_mute 2 and repeat_interval 1. The empty RingUserList
            // still writes an empty userid array.
            AssertBody(@"{
                'admin_userid': 'admin', 'title': 'Weekly', 'meeting_start': 1700000000, 'meeting_duration': 3600,
                'description': null, 'location': null,
                'invitees': { 'userid': ['lisi', 'wangwu'] },
                'settings': {
                    'password': '1234', 'enable_waiting_room': false, 'allow_enter_before_host': true,
                    'remind_scope': 3, 'allow_external_user': false, 'enable_enter_mute': 2,
                    'enable_screen_watermark': false,
                    'hosts': { 'userid': ['admin'] }, 'ring_users': { 'userid': [] }
                },
                'cal_id': null,
                'reminders': {
                    'is_repeat': 0, 'remind_before': [15], 'repeat_type': 0, 'repeat_until': null,
                    'repeat_interval': 1
                }
            }", request);
        }

        [Fact]
        public void CreateResponseReadsMeetingIdOrError()
        {
            var ok = JsonConvert.DeserializeObject<MettingCreateResponse>(
                "{\"errcode\":0,\"errmsg\":\"ok\",\"meetingid\":\"hyXG0RCQAAogMgFb9Tx_b-1-lhJRWvvg\"}");
            Assert.Equal(0, ok.ErrorCode);
            Assert.Equal("ok", ok.ErrorMessage);
            Assert.Equal("hyXG0RCQAAogMgFb9Tx_b-1-lhJRWvvg", ok.MeetingID);

            // This reply has no meetingid, so MeetingID keeps its initial null while errcode and
            // errmsg are read.
            var error = JsonConvert.DeserializeObject<MettingCreateResponse>(
                "{\"errcode\":40058,\"errmsg\":\"invalid meeting_start\"}");
            Assert.Equal(40058, error.ErrorCode);
            Assert.Equal("invalid meeting_start", error.ErrorMessage);
            Assert.Null(error.MeetingID);
        }

        [Fact]
        public void GetResponseReadsEveryFieldAndKeepsInitialValuesForMissingOnes()
        {
            var full = JObject.Parse(@"{
                'errcode': 0, 'errmsg': 'ok', 'admin_userid': 'admin', 'title': 'Weekly',
                'meeting_code': '123456789', 'meeting_link': 'https://example.com/m/123456789',
                'meeting_start': 1700000000, 'meeting_duration': 3600, 'description': 'Plans',
                'location': 'Room 1', 'invitees': { 'userid': ['lisi', 'wangwu'] },
                'settings': {
                    'password': '1234', 'enable_waiting_room': true, 'allow_enter_before_host': false,
                    'remind_scope': 1, 'allow_external_user': true, 'enable_enter_mute': 1,
                    'enable_screen_watermark': true,
                    'hosts': { 'userid': ['admin'] }, 'ring_users': { 'userid': ['lisi'] }
                },
                'cal_id': 'cal1',
                'reminders': {
                    'is_repeat': 1, 'remind_before': [0, 900], 'repeat_type': 2, 'repeat_until': 1710000000,
                    'repeat_interval': 2
                }
            }");
            // Deserializing and then serializing must reproduce the full body exactly, so every
            // property's JSON name has to map in both directions.
            var reply = JsonConvert.DeserializeObject<MettingGetResponse>(full.ToString());
            AssertBody(full.ToString(), reply);

            // Empty settings and reminders objects still create the nested objects, so their
            // properties keep initial values. Absent top-level fields stay null or 0.
            var sparse = JsonConvert.DeserializeObject<MettingGetResponse>(
                "{\"errcode\":0,\"errmsg\":\"ok\",\"settings\":{},\"reminders\":{}}");
            Assert.Null(sparse.Meeting_Code);
            Assert.Null(sparse.Invitees);
            Assert.Equal(0, sparse.StartTime);
            // These values match the ones the create request writes when unset: true, 3, 2 and 1.
            // EndRecurrence here reads as 0, not null.
            Assert.True(sparse.MeetingSettings.AllowEarlyEntry);
            Assert.Equal(3, sparse.MeetingSettings.ReminderType);
            Assert.Equal(2, sparse.MeetingSettings.MuteOnEntry);
            Assert.Equal(0, sparse.RecurrenceSettings.EndRecurrence);
            Assert.Equal(1, sparse.RecurrenceSettings.RecurrenceInterval);
        }

        [Fact]
        public void UpdateRequestSerializesMeetingIdAndZeroRepeatUntil()
        {
            // The update body carries meetingid where the create body carries admin_userid.
            var request = new MettingUpdateRequest
            {
                MeetingId = "hyXG0RCQAAogMgFb9Tx_b-1-lhJRWvvg",
                MeetingTitle = "Weekly",
                StartTime = 1700000000,
                Duration = 1800,
                RecurrenceSettings = new MettingUpdateRequest.Types.ReminderSettings { IsRecurring = 1, RecurrenceType = 1 }
            };

            // Unlike the create request, repeat_until is written as 0 rather than null. Unset
            // invitees and settings are written as null rather than omitted, and remind_before is
            // an empty array.
            AssertBody(@"{
                'meetingid': 'hyXG0RCQAAogMgFb9Tx_b-1-lhJRWvvg', 'title': 'Weekly', 'meeting_start': 1700000000,
                'meeting_duration': 1800, 'description': null, 'location': null, 'invitees': null,
                'settings': null, 'cal_id': null,
                'reminders': {
                    'is_repeat': 1, 'remind_before': [], 'repeat_type': 1, 'repeat_until': 0, 'repeat_interval': 1
                }
            }", request);
        }
    }
}
