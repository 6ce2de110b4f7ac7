/*
 * Builds a meeting-create request from the command-line arguments and prints it as indented JSON.
 * It then reads a JSON reply from standard input and prints either the meeting id or the error
 * code and message. The exit code is 2 for too few arguments, 1 for a nonzero errcode and 0
 * otherwise.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Petal.Wework.Models;

namespace CreateMeeting
{
    /// <summary>
    /// Prints the body of a create call built from the arguments, then reads the server's reply
    /// from standard input.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: CreateMeeting ADMIN_USERID TITLE START DURATION [INVITEE_USERID...]");
                return 2;
            }

            // long.Parse and int.Parse throw on non-numeric START or DURATION. Arguments after the
            // fourth become invitee user IDs, an empty list when there are none.
            var request = new MettingCreateRequest
            {
                AdminUserID = args[0],
                MeetingTitle = args[1],
                StartTime = long.Parse(args[2]),
                Duration = int.Parse(args[3]),
                Invitees = new MettingCreateRequest.Types.InviteeList { UserIds = args.Skip(4).ToList() }
            };
            Console.WriteLine(JsonConvert.SerializeObject(request, Formatting.Indented));

            var reply = JsonConvert.DeserializeObject<MettingCreateResponse>(Console.In.ReadToEnd());
            if (reply.ErrorCode != 0)
            {
                Console.WriteLine($"errcode {reply.ErrorCode}: {reply.ErrorMessage}");
                return 1;
            }
            Console.WriteLine($"meetingid {reply.MeetingID}");
            return 0;
        }
    }
}
