/*
 * Connects the phone client's call handler to the light. Loader builds the plugin instance, whose
 * constructor subscribes to call and profile events and shows the active profile at once. A
 * profile event is resolved to a profile name through the handler's Profiles list, and a call
 * event passes its state name. Both end in DriveBusylight on one static BusyLight, and the name
 * driven is also stored in the registry as ActualBLState. The finalizer turns the light off.
 */
using System;
using System.Runtime.ConstrainedExecution;
using MyPhonePlugins;

namespace Busylight_BRIVOLIA
{
    using System.Reflection;

    [CRMPluginLoader]
    public class BusylightPlugin
    {
        static BusylightPlugin _instance = null;


        /// <summary>
        /// Static initializer: the BusyLight, and with it the SDK object, is created once per type
        /// load, before Loader's body runs.
        /// </summary>
        private static BusyLight busylight = new BusyLight();

        private static IMyPhoneCallHandler _callHandler;

        [CRMPluginInitializer]
        public static void Loader(IMyPhoneCallHandler callHandler)
        {
            // Assigned before SynchronizeProfile is subscribed, because that handler reads
            // _instance.
            _instance = new BusylightPlugin(callHandler);
            // A light found, or a hub connected, after loading shows the active profile again.
            busylight.BusyLightChanged -= SynchronizeProfile;
            // Removing the handler first keeps at most one subscription if Loader is called again.
            busylight.BusyLightChanged += SynchronizeProfile;
            Logger.WriteLine($"Loader called.");
        }

        public BusylightPlugin(IMyPhoneCallHandler callHandler)
        {
            Logger.WriteLine(
                $"Constructor called. Busylight BRIVOLIA Plugin Release {Assembly.GetExecutingAssembly().GetName().Version.ToString(3)}");
            _callHandler = callHandler;
            _callHandler.OnCallStatusChanged += CallHandlerOnOnCallStatusChanged;
            _callHandler.OnMyPhoneStatusChanged += CallHandlerOnOnMyPhoneStatusChanged;
            _callHandler.ProfileExtendedStatusChanged += _callHandler_ProfileExtendedStatusChanged;
            _callHandler.CurrentProfileChanged += _callHandler_CurrentProfileChanged;
            Logger.WriteLine("Now setting initial Busylight presence.");
            // Shows the light for whichever profile is active when the plugin loads.
            SetBusylight(ActiveProfile);
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the instance; it turns the light off and
        /// records "Off" as the state.
        /// </summary>
        ~BusylightPlugin()
        {
            Logger.WriteLine($"Destructor called.");
            busylight.Off();
            Registry.SetStringValue("ActualBLState", "Off");
        }


        /// <summary>
        /// Looks up the name of the profile with the given id, keeping the last match; with no
        /// match, such as the -1 that ActiveProfile returns when no profile is active, the name
        /// stays "Away" and the light shows Away.
        /// </summary>
        private void SetBusylight(int profileid)
        {
            Logger.WriteLine($"SetBusylight called. ProfileID: {profileid}");
            string state = "Away";
            foreach (UserProfileStatus profile in _callHandler.Profiles)
            {
                if (profile.ProfileId == profileid)
                {
                    state = profile.Name;
                }
            }

            Logger.WriteLine($"SetBusylight found new presence: {state}");
            // Recorded before the light is driven, so the registry holds the name even when no
            // device is found.
            Registry.SetStringValue("ActualBLState", state);
            busylight.DriveBusylight(state);
        }

        internal static void SynchronizeProfile()
        {
            _instance.SetBusylight(_instance.ActiveProfile);
        }

        /// <summary>
        /// Id of the first profile marked active, or -1 when none is.
        /// </summary>
        private int ActiveProfile
        {
            get
            {
                int active = -1;

                foreach (UserProfileStatus profile in _callHandler.Profiles)
                {
                    if (profile.IsActive)
                    {
                        active = profile.ProfileId;
                        break;
                    }
                }

                Logger.WriteLine($"ActiveProfile: Found {active}");
                return active;
            }
        }

        private void _callHandler_CurrentProfileChanged(object sender, CurrentProfileChangedEventArgs e)
        {
            Logger.WriteLine($"CurrentProfileChanged: old:{e.OldProfileId} new: {e.NewProfileId}");
            // Uses the new profile id; the old one is only logged.
            SetBusylight(e.NewProfileId);
        }

        private void _callHandler_ProfileExtendedStatusChanged(object sender, ProfileExtendedStatusChangedEventArgs e)
        {
            Logger.WriteLine($"ProfileExtendedStatusChanged: ProfileId:{e.ProfileId} status: {e.Status}");
            SetBusylight(e.ProfileId);
        }

        /// <summary>
        /// Call states drive the light by name, e.g. Ringing goes to Ringing() and Connected or
        /// Dialing to BusyInCallSequence(). When a call ends, the light returns to the active
        /// profile if no calls remain; otherwise the first remaining call's state decides.
        /// </summary>
        public void CallHandlerOnOnCallStatusChanged(object sender, CallStatus callInfo)
        {
            IMyPhoneCallHandler myphone = (IMyPhoneCallHandler) sender;
            Logger.WriteLine($"CallHandlerOnOnCallStatusChanged: {callInfo.State} Other Party: {callInfo.OtherPartyNumber}");
            switch (callInfo.State)
            {
                case CallState.Ended:
                    Logger.WriteLine($"call ended. Active Calls: {myphone.ActiveCalls.Length}");

                    if (myphone.ActiveCalls.Length == 0)
                    {
                        SetBusylight(ActiveProfile);
                    }
                    else
                    {
                        Registry.SetStringValue("ActualBLState", myphone.ActiveCalls[0].State.ToString());

                        // E.g. when another call is still Connected, this resolves to
                        // BusyInCallSequence, whose repeat guard skips the update if that state is
                        // already shown.
                        busylight.DriveBusylight(myphone.ActiveCalls[0].State.ToString());
                    }

                    break;
                default:
                    Registry.SetStringValue("ActualBLState", callInfo.State.ToString());
                    // A state name that DriveBusylight does not list falls to its default and
                    // shows Away.
                    busylight.DriveBusylight(callInfo.State.ToString());
                    break;

            }
        }

        private void CallHandlerOnOnMyPhoneStatusChanged(object sender, MyPhoneStatus Status)
        {
            // Phone status changes are only logged and do not change the light.
            Logger.WriteLine($"CallHandlerOnOnMyPhoneStatusChanged called.");
        }
    }
}
