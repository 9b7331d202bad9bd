/*
 * Declares the contract a plugin uses to watch and drive a phone client: its calls, profiles and
 * connection status, and events for changes to each. Commands address a call by a string callId,
 * the same type as CallStatus.CallID. MakeCall and BeginTransfer return CallStatus values, and
 * ActiveCalls lists them. The enums supply call options, originator kinds, views and states, and
 * the two delegates type the call and connection events.
 */
using System;
using System.Collections.Generic;

namespace MyPhonePlugins
{
    /// <summary>
    /// Each value is a power of two so options combine, for example WithVideo | DialOnly is 3, and
    /// None (0) means no option.
    /// </summary>
    [Flags]
    public enum MakeCallOptions
    {
        None = 0,
        WithVideo = 1,
        DialOnly = 2,
        SkypeForBusiness = 4
    }

    [Flags]
    public enum ShowOptions
    {
        /// <summary>
        /// None is the only named value, so Show callers pass just None unless they cast an
        /// integer.
        /// </summary>
        None = 0
    }

    /// <summary>
    /// No values are written out, so members number from None = 0 in declaration order, and
    /// reordering them changes their numeric values.
    /// </summary>
    public enum OriginatorType
    {
        None,
        Queue,
        RingGroup,
        Extension,
        Ivr,
        Conference,
        ParkingPlace,
        Fax,
        ExternalLine,
        SpecialMenu
    }

    [Flags]
    public enum ActivateOptions
    {
        None = 0,
        WithVideo = 1
    }

    public enum Views
    {
        DialPad,
        Presence,
        Contacts,
        CallHistory,
        Voicemails,
        Conferences,
        Chats
    }

    public enum CallState
    {
        Undefined,
        Ringing,
        Dialing,
        Connected,
        WaitingForNewParty,
        TryingToTransfer,
        Ended
    }

    public delegate void CallInfoHandler(object sender, CallStatus callInfo);

    public delegate void MyPhoneStatusHandler(object sender, MyPhoneStatus status);

    public enum MyPhoneStatus
    {
        NoConnection,
        LoggedIn,
        LoggedOut
    }

    /// <summary>
    /// Read-only view of one call, as returned by MakeCall and BeginTransfer, listed by ActiveCalls
    /// and passed to CallInfoHandler.
    /// </summary>
    public interface CallStatus
    {
        string CallID { get; }
        bool Incoming { get; }
        CallState State { get; }
        string OtherPartyNumber { get; }
        string OtherPartyName { get; }
        OriginatorType OriginatorType { get; }
        string Originator{ get; }
        string OriginatorName { get; }
        bool IsHold { get; }
        bool IsMuted { get; }
    }

    public interface IExtensionInfo
    {
        string Number { get; }
        string FirstName { get; }
        string LastName { get; }
    }

    public interface UserProfileStatus
    {
        bool IsActive { get; }
        int ProfileId { get; }
        string Name { get; }
        string CustomName { get; }
        string ExtendedStatus { get; }
    }

    public interface IMyPhoneCallHandler
    {
        event CallInfoHandler OnCallStatusChanged;

        event EventHandler<CurrentProfileChangedEventArgs> CurrentProfileChanged;

        event EventHandler<ProfileExtendedStatusChangedEventArgs> ProfileExtendedStatusChanged;

        CallStatus[] ActiveCalls { get; }

        UserProfileStatus[] Profiles { get; }

        MyPhoneStatus Status { get; }

        event MyPhoneStatusHandler OnMyPhoneStatusChanged;

        CallStatus MakeCall(string destination);

        /// <summary>
        /// The one-argument overload takes no options; this one adds MakeCallOptions flags.
        /// </summary>
        CallStatus MakeCall(string destination, MakeCallOptions options);

        void DropCall(string callId);

        void BlindTransfer(string callId, string destination);

        void Hold(string callId, bool holdOn);

        void Mute(string callId);

        void SendDTMF(string callId, string dtmf);

        void SetQueueLoginStatus(bool loggedIn);

        /// <summary>
        /// Returns a CallStatus, while CancelTransfer and CompleteTransfer take only the callId.
        /// </summary>
        CallStatus BeginTransfer(string callId, string destination);

        void CancelTransfer(string callId);

        void CompleteTransfer(string callId);

        void Activate(string callId);

        /// <summary>
        /// Activate takes no options; ActivateEx adds ActivateOptions flags such as WithVideo.
        /// </summary>
        void ActivateEx(string callId, ActivateOptions options);

        /// <summary>
        /// These ProfileId ints have the same type as UserProfileStatus.ProfileId and the ids in
        /// the profile event args.
        /// </summary>
        void SetActiveProfile(int ProfileId);

        void SetProfileExtendedStatus(int ProfileId, string status);

        void Show(Views view, ShowOptions options);
    }
}
