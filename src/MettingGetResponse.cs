/*
 * Receives a meeting's details as JSON and maps them onto properties by their snake_case keys,
 * with the create request's shape plus meeting_code and meeting_link. If a key is missing from the
 * reply, deserialization leaves that property at its initializer. So absent settings read back as
 * the defaults seen here, not as false or 0. These nested Types classes are separate from the
 * request ones, so copying a fetched meeting into an update request means assigning field by
 * field.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Petal.Wework.Models
{
    public class MettingGetResponse : WechatWorkResponse
    {
        [JsonProperty("admin_userid")]
        public string AdminUserID { get; set; }

        [JsonProperty("title")]
        public string MeetingTitle { get; set; }

        /// <summary>
        /// Explicitly null, so a reply without meeting_code or meeting_link can be told apart from
        /// one carrying an empty string.
        /// </summary>
        [JsonProperty("meeting_code")]
        public string Meeting_Code { get; set; } = null;

        [JsonProperty("meeting_link")]
        public string Meeting_Link { get; set; } = null;

        [JsonProperty("meeting_start")]
        public long StartTime { get; set; }

        [JsonProperty("meeting_duration")]
        public int Duration { get; set; }

        [JsonProperty("description")]
        public string MeetingDescription { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        /// <summary>
        /// Nested objects stay null when their key is missing, so check them before reading UserIds
        /// or any settings field.
        /// </summary>
        [JsonProperty("invitees")]
        public Types.InviteeList Invitees { get; set; }

        [JsonProperty("settings")]
        public Types.Settings MeetingSettings { get; set; }

        [JsonProperty("cal_id")]
        public string CalendarId { get; set; }

        [JsonProperty("reminders")]
        public Types.ReminderSettings RecurrenceSettings { get; set; }

        public static class Types
        {
            public class InviteeList
            {
                [JsonProperty("userid")]
                public List<string> UserIds { get; set; } = new List<string>();
            }

            public class Settings
            {
                [JsonProperty("password")]
                public string MeetingPassword { get; set; }

                [JsonProperty("enable_waiting_room")]
                public bool EnableWaitingRoom { get; set; }

                /// <summary>
                /// A reply that omits allow_enter_before_host reads as true here, not false,
                /// because the initializer survives deserialization.
                /// </summary>
                [JsonProperty("allow_enter_before_host")]
                public bool AllowEarlyEntry { get; set; } = true;

                [JsonProperty("remind_scope")]
                public int ReminderType { get; set; } = 3;

                [JsonProperty("allow_external_user")]
                public bool AllowExternalUsers { get; set; }

                [JsonProperty("enable_enter_mute")]
                public int MuteOnEntry { get; set; } = 2;

                [JsonProperty("enable_screen_watermark")]
                public bool EnableWatermark { get; set; }

                [JsonProperty("hosts")]
                public Types.HostList Hosts { get; set; }

                [JsonProperty("ring_users")]
                public Types.RingUserList RingUsers { get; set; }

                public static class Types
                {
                    public class HostList
                    {
                        [JsonProperty("userid")]
                        public List<string> UserIds { get; set; } = new List<string>();
                    }

                    public class RingUserList
                    {
                        [JsonProperty("userid")]
                        public List<string> UserIds { get; set; } = new List<string>();
                    }
                }
            }

            public class ReminderSettings
            {
                [JsonProperty("is_repeat")]
                public int IsRecurring { get; set; }

                [JsonProperty("remind_before")]
                public List<int> PreMeetingReminders { get; set; } = new List<int>();

                [JsonProperty("repeat_type")]
                public int RecurrenceType { get; set; }

                /// <summary>
                /// Non-nullable here, unlike the create request: an absent repeat_until leaves 0,
                /// and an explicit null cannot be converted to long by Newtonsoft and fails
                /// deserialization.
                /// </summary>
                [JsonProperty("repeat_until")]
                public long EndRecurrence { get; set; }

                /// <summary>
                /// Reads as 1 when the reply has no repeat_interval.
                /// </summary>
                [JsonProperty("repeat_interval")]
                public int RecurrenceInterval { get; set; } = 1;
            }
        }

    }
}
