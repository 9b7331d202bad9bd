// Stand-in for the BRIVOLIA softphone, which can't be had here. It does the phone's part for a
// plug-in and no more: loads the plug-in assembly named on its command line, calls the static
// method marked [CRMPluginInitializer] of the class marked [CRMPluginLoader] with its own
// IMyPhoneCallHandler, then turns commands read from standard input into the phone's events:
//   profile <id>                     makes that profile active, raises CurrentProfileChanged
//   status <id> <text>               raises ProfileExtendedStatusChanged
//   call <callid> <state> [number]   adds or updates a call, raises OnCallStatusChanged
//   quit                             (or the end of input) ends the program
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MyPhonePlugins;

namespace PhoneStandIn
{
    public class Profile : UserProfileStatus
    {
        public bool IsActive { get; set; }
        public int ProfileId { get; set; }
        public string Name { get; set; }
        public string CustomName { get; set; }
        public string ExtendedStatus { get; set; }
    }

    public class Call : CallStatus
    {
        public string CallID { get; set; }
        public bool Incoming { get; set; }
        public CallState State { get; set; }
        public string OtherPartyNumber { get; set; }
        public string OtherPartyName { get; set; }
        public OriginatorType OriginatorType { get; set; }
        public string Originator { get; set; }
        public string OriginatorName { get; set; }
        public bool IsHold { get; set; }
        public bool IsMuted { get; set; }
    }

    public class PhoneCallHandler : IMyPhoneCallHandler
    {
        readonly List<Profile> profiles = new List<Profile>
        {
            new Profile { ProfileId = 15, Name = "Available", IsActive = true },
            new Profile { ProfileId = 16, Name = "Lunch" },
            new Profile { ProfileId = 17, Name = "Away" },
            new Profile { ProfileId = 18, Name = "DoNotDisturb" },
            new Profile { ProfileId = 19, Name = "BusinessTrip" }
        };
        readonly List<Call> calls = new List<Call>();

        public event CallInfoHandler OnCallStatusChanged;
        public event EventHandler<CurrentProfileChangedEventArgs> CurrentProfileChanged;
        public event EventHandler<ProfileExtendedStatusChangedEventArgs> ProfileExtendedStatusChanged;
#pragma warning disable CS0067 // the phone stays logged in here
        public event MyPhoneStatusHandler OnMyPhoneStatusChanged;
#pragma warning restore CS0067

        public CallStatus[] ActiveCalls { get { return calls.ToArray(); } }
        public UserProfileStatus[] Profiles { get { return profiles.ToArray(); } }
        public MyPhoneStatus Status { get { return MyPhoneStatus.LoggedIn; } }

        /// <summary>
        /// Carries out one command line; false when the phone is to quit.
        /// </summary>
        public bool Execute(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "quit":
                    return false;
                case "profile":
                    SetActiveProfile(int.Parse(words[1]));
                    break;
                case "status":
                    SetProfileExtendedStatus(int.Parse(words[1]), string.Join(" ", words.Skip(2)));
                    break;
                case "call":
                    SetCall(words[1], (CallState)Enum.Parse(typeof(CallState), words[2], true), words.Length > 3 ? words[3] : "");
                    break;
                default:
                    Console.Error.WriteLine("Unknown command: " + line);
                    break;
            }
            return true;
        }

        void SetCall(string callId, CallState state, string number)
        {
            Call call = calls.FirstOrDefault(c => c.CallID == callId);
            if (call == null)
            {
                call = new Call { CallID = callId, Incoming = state == CallState.Ringing, OtherPartyNumber = number };
                calls.Add(call);
            }
            call.State = state;
            if (state == CallState.Ended)
                calls.Remove(call);
            OnCallStatusChanged?.Invoke(this, call);
        }

        public void SetActiveProfile(int ProfileId)
        {
            Profile old = profiles.FirstOrDefault(p => p.IsActive);
            foreach (Profile profile in profiles)
                profile.IsActive = profile.ProfileId == ProfileId;
            CurrentProfileChanged?.Invoke(this, new CurrentProfileChangedEventArgs(old?.ProfileId ?? -1, ProfileId));
        }

        public void SetProfileExtendedStatus(int ProfileId, string status)
        {
            foreach (Profile profile in profiles.Where(p => p.ProfileId == ProfileId))
                profile.ExtendedStatus = status;
            ProfileExtendedStatusChanged?.Invoke(this, new ProfileExtendedStatusChangedEventArgs(ProfileId, status));
        }

        public CallStatus MakeCall(string destination) { throw new NotSupportedException(); }
        public CallStatus MakeCall(string destination, MakeCallOptions options) { throw new NotSupportedException(); }
        public void DropCall(string callId) { throw new NotSupportedException(); }
        public void BlindTransfer(string callId, string destination) { throw new NotSupportedException(); }
        public void Hold(string callId, bool holdOn) { throw new NotSupportedException(); }
        public void Mute(string callId) { throw new NotSupportedException(); }
        public void SendDTMF(string callId, string dtmf) { throw new NotSupportedException(); }
        public void SetQueueLoginStatus(bool loggedIn) { throw new NotSupportedException(); }
        public CallStatus BeginTransfer(string callId, string destination) { throw new NotSupportedException(); }
        public void CancelTransfer(string callId) { throw new NotSupportedException(); }
        public void CompleteTransfer(string callId) { throw new NotSupportedException(); }
        public void Activate(string callId) { throw new NotSupportedException(); }
        public void ActivateEx(string callId, ActivateOptions options) { throw new NotSupportedException(); }
        public void Show(Views view, ShowOptions options) { throw new NotSupportedException(); }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: mono PhoneStandIn.exe path/to/BusylightPlugin.dll");
                Environment.Exit(2);
            }

            // The plug-in turns the light off from its finalizer when the phone ends; Mono may
            // finalize the console's stream before that, so this one is kept open.
            Stream stdout = Console.OpenStandardOutput();
            GC.SuppressFinalize(stdout);
            Console.SetOut(new StreamWriter(stdout) { AutoFlush = true });

            var phone = new PhoneCallHandler();
            Type loader = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.IsDefined(typeof(CRMPluginLoaderAttribute), false));
            MethodInfo initializer = loader.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .First(m => m.IsDefined(typeof(CRMPluginInitializerAttribute), false));
            initializer.Invoke(null, new object[] { phone });

            string line;
            while ((line = Console.ReadLine()) != null && phone.Execute(line))
            {
            }
        }
    }
}
