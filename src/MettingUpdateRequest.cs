/*
 * Describes the JSON body that edits an existing meeting, identified by meetingid instead of the
 * admin user id that the create request carries. Otherwise it repeats the create request's keys
 * and nested Types layout, declared anew here, so values cannot be moved between the two without
 * mapping. Value-type properties such as StartTime and Duration have no null state. Under
 * Newtonsoft's default settings they are always written, as 0 or false when the caller did not set
 * them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Petal.Wework.Models
{
    public class MettingUpdateRequest : WechatWorkRequest
    {
        /// <summary>
        /// Same meetingid key that MettingCreateResponse reads back after a create.
        /// </summary>
        [JsonProperty("meetingid")]
        public string MeetingId { get; set; }

        [JsonProperty("title")]
        public string MeetingTitle { get; set; }

        /// <summary>
        /// Written even when unset, so an update that only changes the title still sends
        /// meeting_start 0 and meeting_duration 0.
        /// </summary>
        [JsonProperty("meeting_start")]
        public long StartTime { get; set; }

        [JsonProperty("meeting_duration")]
        public int Duration { get; set; }

        [JsonProperty("description")]
        public string MeetingDescription { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("invitees")]
        public Types.InviteeList Invitees { get; set; }

        /// <summary>
        /// Assigning a fresh Settings sends all its initializers, for example
        /// allow_enter_before_host true, even for fields the caller did not mean to change.
        /// </summary>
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
                /// Plain long, unlike the nullable field in the create request, so an unset value
                /// goes out as repeat_until 0 instead of null.
                /// </summary>
                [JsonProperty("repeat_until")]
                public long EndRecurrence { get; set; }

                [JsonProperty("repeat_interval")]
                public int RecurrenceInterval { get; set; } = 1;
            }
        }
    }
}
