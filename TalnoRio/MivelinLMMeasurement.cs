/*
 * Declares the managed view of a COM component that finds devices over wireless or USB, opens them
 * by serial number into integer handles, configures per-channel settings by index, streams data
 * and exchanges raw command strings. Control runs from a scan call that yields serial numbers, to
 * an open call that turns one serial number into an hDevice, to the other members, which take that
 * handle and usually a channel. Most settings come as a Get that returns an index plus a choices
 * VARIANT, paired with a Set that takes an index. A dispatch-only event interface and two
 * delegates let managed code receive the component's callbacks.
 */
namespace TalnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FDual with FDispatchable lets the interface be reached both through its vtable and through
    /// IDispatch by the DispId numbers below, and FNonExtensible fixes its member set. ComImport
    /// puts the implementation in the COM object, so the Guid must match that object's interface
    /// identifier or casts to this interface fail.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("D0250D00-0587-465E-ABBC-B86904EC9CF9")]
    [ComImport()]
    public interface ICoLMMeasurement
    {
        /// <summary>
        /// An out object marked UnmanagedType.Struct is marshaled as a VARIANT, so the caller gets
        /// whatever the component stores there and must check and cast it before use.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScanWireless([MarshalAs(UnmanagedType.Struct)] out object serialNumbers);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetKnownWirelessDevices([MarshalAs(UnmanagedType.Struct)] out object serialNumbers);
        
        /// <summary>
        /// Turns a serial-number BSTR into an integer handle; that hDevice is the value every
        /// per-device member below expects.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenWirelessDevice([MarshalAs(UnmanagedType.BStr)] [In] string serialNumber, out int hDevice);
        
        /// <summary>
        /// The USB counterpart of ScanWireless, returning its list the same way as a VARIANT.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScanUSB([MarshalAs(UnmanagedType.Struct)] out object serialNumbers);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenUSBDevice([MarshalAs(UnmanagedType.BStr)] [In] string serialNumber, out int hDevice);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetDevice([In] int hDevice);
        
        /// <summary>
        /// Takes no handle, unlike ResetDevice, so it acts without the caller naming any device.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetAllDevices();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In] int hDevice);
        
        /// <summary>
        /// Like ResetAllDevices, this takes no handle, while Close needs the one returned by an
        /// open call.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseAll();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetVersion(out int version);
        
        /// <summary>
        /// Returns three BSTRs for one handle; each arrives as a managed string.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceInfo([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string deviceName, [MarshalAs(UnmanagedType.BStr)] out string romVersion, [MarshalAs(UnmanagedType.BStr)] out string serialNumber);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDriverVersion([MarshalAs(UnmanagedType.BStr)] out string info);
        
        /// <summary>
        /// Converts an integer code into readable text; the interface itself places no limit on
        /// which codes may be passed.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetErrorFromCode([In] int errorCode, [MarshalAs(UnmanagedType.BStr)] out string errorString);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSensorInfo([In] int hDevice, [In] int channel, [MarshalAs(UnmanagedType.BStr)] out string serialNumber, [MarshalAs(UnmanagedType.BStr)] out string headType, [MarshalAs(UnmanagedType.BStr)] out string headName);
        
        /// <summary>
        /// Reports presence through an out bool instead of failing, which lets a caller probe a
        /// channel before the sensor queries above.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsSensorExists([In] int hDevice, [In] int channel, out bool exists);
        
        /// <summary>
        /// Add takes a wavelength value, while Delete and Modify address an existing entry by
        /// index.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddWavelength([In] int hDevice, [In] int channel, [In] int wavelength);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteWavelength([In] int hDevice, [In] int channel, [In] int index);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModifyWavelength([In] int hDevice, [In] int channel, [In] int index, [In] int wavelength);
        
        /// <summary>
        /// Reports through out parameters whether the list may be changed and a minimum and maximum
        /// wavelength pair.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetWavelengthsExtra([In] int hDevice, [In] int channel, out bool modifiable, out int minWavelength, out int maxWavelength);
        
        /// <summary>
        /// This and each Get member through GetThreshold return a current index plus a choices
        /// VARIANT, and each matching Set member takes a single index.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetWavelengths([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetWavelength([In] int hDevice, [In] int channel, [In] int index);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDiffuser([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDiffuser([In] int hDevice, [In] int channel, [In] int index);
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFilter([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFilter([In] int hDevice, [In] int channel, [In] int index);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMeasurementMode([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMeasurementMode([In] int hDevice, [In] int channel, [In] int index);
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPulseLengths([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPulseLength([In] int hDevice, [In] int channel, [In] int index);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRanges([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRange([In] int hDevice, [In] int channel, [In] int index);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetThreshold([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetThreshold([In] int hDevice, [In] int channel, [In] int index);
        
        /// <summary>
        /// Takes both handle and channel, so settings are saved for one channel at a time.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveSettings([In] int hDevice, [In] int channel);
        
        /// <summary>
        /// Trigger mode is per device and takes no channel, unlike the on/off setting below, which
        /// is per channel.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetExtTrigModes([In] int hDevice, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtTrigMode([In] int hDevice, [In] int index);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetExtTrigOnOff([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtTrigOnOff([In] int hDevice, [In] int channel, [In] int index);
        
        /// <summary>
        /// Window time is a plain integer, and the interface states no unit or range.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetExtTrigWindowTime([In] int hDevice, out int extTrigWindow);
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtTrigWindowTime([In] int hDevice, [In] int extTrigWindowTime);
        
        /// <summary>
        /// Mode and nValue pass through as raw integers, and the interface gives them no range or
        /// meaning.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConfigureStreamMode([In] int hDevice, [In] int channel, [In] int mode, [In] int nValue);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartStream([In] int hDevice, [In] int channel);
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopStream([In] int hDevice, [In] int channel);
        
        /// <summary>
        /// Returns three separate VARIANTs for values, timestamps and status; each must be cast on
        /// its own.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetData([In] int hDevice, [In] int channel, [MarshalAs(UnmanagedType.Struct)] out object arrayValue, [MarshalAs(UnmanagedType.Struct)] out object arrayTimestamp, [MarshalAs(UnmanagedType.Struct)] out object arrayStatus);
        
        /// <summary>
        /// Takes no handle or channel, unlike StopStream, which needs both.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopAllStreams();
        
        /// <summary>
        /// Read and Write exchange raw command strings as BSTRs over an open handle, outside the
        /// typed members above.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Read([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string reply);
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Write([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] [In] string command);
    }
    
    /// <summary>
    /// InterfaceIsIDispatch makes this a dispatch-only interface, so the component reaches its
    /// members by DispId and the numbers must match what the component fires.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("34CBF19D-87A1-448E-A1F2-9B63EB13BC34")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _ICoLMMeasurementEvents
    {
        /// <summary>
        /// Carries the same handle-and-channel pair that GetData accepts.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DataReady([In] int hDevice, [In] int channel);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlugAndPlay();
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegates out of COM exposure; their signatures match the event
    /// members so managed handlers can be attached to them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICoLMMeasurementEvents_DataReadyEventHandler([In] int hDevice, [In] int channel);
    
    [ComVisible(false)]
    public delegate void _ICoLMMeasurementEvents_PlugAndPlayEventHandler();
}
