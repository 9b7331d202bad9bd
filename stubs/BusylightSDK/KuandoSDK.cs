// Stand-in for the Busylight SDK (BusylightSDK.dll) of the Kuando Busylight, a USB light that
// can't be had here. It stands for one light plugged in and prints each command it is given as
// one line on standard output, so a run shows what the light would show. Only the members that
// the project calls are here. BUSYLIGHT_DEVICE=none says that no light is attached, =omega that
// the light is an Omega, =hub that a hub is connected.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Busylight
{
    public delegate void BusylightChangedDelegate();

    public enum BusylightSoundClip
    {
        OpenOffice = 1,
        Quiet,
        Funky,
        Fairytale,
        KuandoTrain,
        TelephoneNordic,
        TelephoneOriginal,
        TelephonePickMeUp
    }

    public enum BusylightVolume
    {
        Mute = 0,
        Low = 25,
        Middle = 50,
        High = 75,
        Max = 100
    }

    public class BusylightColor
    {
        public int RedRgbValue { get; set; }
        public int GreenRgbValue { get; set; }
        public int BlueRgbValue { get; set; }

        public static BusylightColor Red
        {
            get { return new BusylightColor { RedRgbValue = 100 }; }
        }

        public override string ToString()
        {
            return RedRgbValue + "," + GreenRgbValue + "," + BlueRgbValue;
        }
    }

    public class PulseSequence
    {
        public BusylightColor Color { get; set; }
        public int Step1 { get; set; }
        public int Step2 { get; set; }
        public int Step3 { get; set; }
        public int Step4 { get; set; }
        public int Step5 { get; set; }
        public int Step6 { get; set; }
        public int Step7 { get; set; }
    }

    public class BusylightEventType
    {
        public bool IsAlertPriority { get; set; }
        public List<string> EventNames { get; set; }
    }

    public class BusylightHubDataSourceParameter
    {
        public string DataSourceName { get; set; }
        public Dictionary<string, BusylightEventType> eventnames { get; set; }
    }

    public class BusylightHubPriorityParameter
    {
        public bool enabled { get; set; }
        public bool IsAlertPriority { get; set; }
        public string sender { get; set; }
        public string eventtype { get; set; }
        public List<string> eventnames { get; set; }
    }

    public class KuandoSDK
    {
        public event BusylightChangedDelegate OnBusylightChanged;
        public event BusylightChangedDelegate OnHubModeChanged;

        public string mydatasource { get; set; }
        public string AlertEventType { get; set; }
        public string LightEventType { get; set; }
        public string PulseEventType { get; set; }
        public string ColorWithFlashEventType { get; set; }
        public string JingleEventType { get; set; }
        public bool AutomaticEndEventMode { get; set; }

        public bool IsLightSupported { get; private set; }
        public bool IsSoundSupported { get { return IsLightSupported; } }
        public bool IsOmegaConnected { get; private set; }
        public bool IsHubConnected { get; private set; }

        public KuandoSDK(bool automaticEvents, string dataSource)
        {
            string device = Environment.GetEnvironmentVariable("BUSYLIGHT_DEVICE") ?? "";
            IsLightSupported = device != "none";
            IsOmegaConnected = device == "omega";
            IsHubConnected = device == "hub";
            if (IsLightSupported)
            {
                // The light is found a moment after the SDK object is made, on another thread.
                new Thread(() =>
                {
                    Thread.Sleep(500);
                    if (IsHubConnected) OnHubModeChanged?.Invoke();
                    OnBusylightChanged?.Invoke();
                }) { IsBackground = true }.Start();
            }
        }

        void Show(string command, string what, string eventType, string eventName)
        {
            if (IsLightSupported)
                Console.WriteLine("Busylight: " + command + " " + what + " event=" + eventType + "/" + eventName);
        }

        public void Light(BusylightColor color, string eventName)
        {
            Show("Light", color.ToString(), LightEventType, eventName);
        }

        public void ColorWithFlash(BusylightColor color, BusylightColor flashColor, string eventName)
        {
            Show("ColorWithFlash", color + " flash=" + flashColor, ColorWithFlashEventType, eventName);
        }

        public void Pulse(BusylightColor color, string eventName)
        {
            Show("Pulse", color.ToString(), PulseEventType, eventName);
        }

        public void Pulse(PulseSequence sequence, string eventName)
        {
            Show("Pulse", sequence.Color + " steps=" + string.Join(",", sequence.Step1, sequence.Step2,
                sequence.Step3, sequence.Step4, sequence.Step5, sequence.Step6, sequence.Step7), PulseEventType, eventName);
        }

        public void Alert(BusylightColor color, BusylightSoundClip clip, BusylightVolume volume, string eventName)
        {
            Show("Alert", color + " clip=" + clip + " volume=" + (int)volume, AlertEventType, eventName);
        }

        public void Alert2(BusylightColor color, BusylightSoundClip clip, BusylightVolume volume, byte length, string eventName)
        {
            Show("Alert2", color + " clip=" + clip + " volume=" + (int)volume + " length=" + length, AlertEventType, eventName);
        }

        public void AlertAndReturn(BusylightColor color, BusylightSoundClip clip, BusylightVolume volume, string eventName)
        {
            Show("AlertAndReturn", color + " clip=" + clip + " volume=" + (int)volume, AlertEventType, eventName);
        }

        public void Off()
        {
            Show("Off", "0,0,0", LightEventType, "Off");
        }

        public void RegisterDataSource(BusylightHubDataSourceParameter source)
        {
            Show("RegisterDataSource", source.DataSourceName, string.Join(",", source.eventnames.Keys), "");
        }

        public void CreateInitialPriority(BusylightHubPriorityParameter priority)
        {
            Show("CreateInitialPriority", priority.sender + " alert=" + priority.IsAlertPriority, priority.eventtype, "");
        }
    }
}
