/*
 * Describes the JSON body that creates a meeting: JsonProperty binds each property to a snake_case
 * key, and the nested Types classes model the invitees, settings and reminders objects. A caller
 * fills an instance, and it is serialized as a WechatWorkRequest body. The nested objects start as
 * null, but the lists inside them start empty. So an Invitees that is assigned but never filled
 * sends an empty userid array, not null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;

namespace Petal.Wework.Models
{
    public class MettingCreateRequest : WechatWorkRequest
    {
        [JsonProperty("admin_userid")]
        public string AdminUserID { get; set; }

        [JsonProperty("title")]
        public string MeetingTitle { get; set; }

        [JsonProperty("meeting_start")]
        public long StartTime { get; set; }

        [JsonProperty("meeting_duration")]
        public int Duration { get; set; }

        [JsonProperty("description")]
        public string MeetingDescription { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        /// <summary>
        /// Null until assigned; under Newtonsoft's default settings a null object is written as
        /// "invitees": null rather than left out.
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

                [JsonProperty("allow_enter_before_host")]
                public bool AllowEarlyEntry { get; set; } = true;

                /// <summary>
                /// The initializers 3 here and 2 on MuteOnEntry are sent as they are whenever the
                /// caller does not set these fields.
                /// </summary>
                [JsonProperty("remind_scope")]
                public int ReminderType { get; set; } = 3;

                [JsonProperty("allow_external_user")]
                public bool AllowExternalUsers { get; set; }

                [JsonProperty("enable_enter_mute")]
                public int MuteOnEntry { get; set; } = 2;

                [JsonProperty("enable_screen_watermark")]
                public bool EnableWatermark { get; set; }

                /// <summary>
                /// Hosts and RingUsers use their own nested Types classes, distinct from the outer
                /// Types even though each holds a userid list.
                /// </summary>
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
                /// Nullable only in this request, so leaving it unset sends null, whereas the
                /// update request and get response use a plain long that defaults to 0.
                /// </summary>
                [JsonProperty("repeat_until")]
                public long? EndRecurrence { get; set; }

                /// <summary>
                /// Starts at 1, so a caller that only sets RecurrenceType still sends an interval
                /// of 1.
                /// </summary>
                [JsonProperty("repeat_interval")]
                public int RecurrenceInterval { get; set; } = 1;
            }
        }
    }
}
