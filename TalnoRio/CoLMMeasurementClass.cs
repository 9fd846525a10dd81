/*
 * Declares the managed class that .NET code creates and calls to reach a COM component; each
 * method has no body, and the runtime forwards each call to the COM object, marshals the arguments
 * and turns a failing HRESULT into an exception. Callers get serial numbers from ScanWireless,
 * GetKnownWirelessDevices or ScanUSB, then pass one to OpenWirelessDevice or OpenUSBDevice to get
 * an int handle. Most other methods take that handle as hDevice, and many also take a channel.
 * Settings use paired Get/Set methods, streaming uses ConfigureStreamMode, StartStream, StopStream
 * and GetData, and events come through the interface named in ComSourceInterfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TalnoRio
{
	/// <summary>
	/// With ComImport and this Guid, new CoLMMeasurementClass() creates the COM object registered
	/// under that CLSID. ComSourceInterfaces takes a list of interface names separated by nulls and
	/// ended by a double null; here it names one event interface, which is how .NET events on this
	/// class reach the component's connection point. ClassInterfaceType.None means no extra class
	/// interface is generated for it.
	/// </summary>
	[ComImport]
	[ComSourceInterfaces("TalnoRio._ICoLMMeasurementEvents\0\0")]
	[Guid("B180613C-E514-4739-AADC-CAD4493910D7")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CoLMMeasurementClass : ICoLMMeasurement, CoLMMeasurement, TalnoRio._ICoLMMeasurementEvents_Event
	{
		/// <summary>
		/// InternalCall on an extern method means the runtime supplies the body and sends the call
		/// to the COM object; the DispId is the dispatch identifier used when the member is called
		/// through IDispatch. An out parameter marshaled as UnmanagedType.Struct is a VARIANT and
		/// arrives as a boxed object, so the caller must cast it to whatever the component put
		/// there.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ScanWireless([MarshalAs(UnmanagedType.Struct)] out object serialNumbers);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void GetKnownWirelessDevices([MarshalAs(UnmanagedType.Struct)] out object serialNumbers);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void OpenWirelessDevice([In][MarshalAs(UnmanagedType.BStr)] string serialNumber, out int hDevice);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void ScanUSB([MarshalAs(UnmanagedType.Struct)] out object serialNumbers);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void OpenUSBDevice([In][MarshalAs(UnmanagedType.BStr)] string serialNumber, out int hDevice);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void ResetDevice([In] int hDevice);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void ResetAllDevices();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void Close([In] int hDevice);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void CloseAll();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void GetVersion(out int version);
		/// <summary>
		/// Returns three BStr out strings for the device behind hDevice; the interop marshaler
		/// copies each BSTR into a managed string and frees the native one.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void GetDeviceInfo([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string deviceName, [MarshalAs(UnmanagedType.BStr)] out string romVersion, [MarshalAs(UnmanagedType.BStr)] out string serialNumber);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void GetDriverVersion([MarshalAs(UnmanagedType.BStr)] out string info);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void GetErrorFromCode([In] int errorCode, [MarshalAs(UnmanagedType.BStr)] out string errorString);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void GetSensorInfo([In] int hDevice, [In] int channel, [MarshalAs(UnmanagedType.BStr)] out string serialNumber, [MarshalAs(UnmanagedType.BStr)] out string headType, [MarshalAs(UnmanagedType.BStr)] out string headName);
		/// <summary>
		/// An out bool with no MarshalAs uses the COM default, a two-byte VARIANT_BOOL.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern void IsSensorExists([In] int hDevice, [In] int channel, out bool exists);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(16)]
		public virtual extern void AddWavelength([In] int hDevice, [In] int channel, [In] int wavelength);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern void DeleteWavelength([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(18)]
		public virtual extern void ModifyWavelength([In] int hDevice, [In] int channel, [In] int index, [In] int wavelength);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void GetWavelengthsExtra([In] int hDevice, [In] int channel, out bool modifiable, out int minWavelength, out int maxWavelength);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(20)]
		public virtual extern void GetWavelengths([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern void SetWavelength([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(22)]
		public virtual extern void GetDiffuser([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern void SetDiffuser([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern void GetFilter([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(25)]
		public virtual extern void SetFilter([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(26)]
		public virtual extern void GetMeasurementMode([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(27)]
		public virtual extern void SetMeasurementMode([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern void GetPulseLengths([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(29)]
		public virtual extern void SetPulseLength([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern void GetRanges([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern void SetRange([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(32)]
		public virtual extern void GetThreshold([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(33)]
		public virtual extern void SetThreshold([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(34)]
		public virtual extern void SaveSettings([In] int hDevice, [In] int channel);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(35)]
		public virtual extern void GetExtTrigModes([In] int hDevice, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(36)]
		public virtual extern void SetExtTrigMode([In] int hDevice, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(37)]
		public virtual extern void GetExtTrigOnOff([In] int hDevice, [In] int channel, out int index, [MarshalAs(UnmanagedType.Struct)] out object options);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(38)]
		public virtual extern void SetExtTrigOnOff([In] int hDevice, [In] int channel, [In] int index);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(39)]
		public virtual extern void GetExtTrigWindowTime([In] int hDevice, out int extTrigWindow);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(40)]
		public virtual extern void SetExtTrigWindowTime([In] int hDevice, [In] int extTrigWindowTime);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(41)]
		public virtual extern void ConfigureStreamMode([In] int hDevice, [In] int channel, [In] int mode, [In] int nValue);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(42)]
		public virtual extern void StartStream([In] int hDevice, [In] int channel);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(43)]
		public virtual extern void StopStream([In] int hDevice, [In] int channel);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(44)]
		public virtual extern void GetData([In] int hDevice, [In] int channel, [MarshalAs(UnmanagedType.Struct)] out object arrayValue, [MarshalAs(UnmanagedType.Struct)] out object arrayTimestamp, [MarshalAs(UnmanagedType.Struct)] out object arrayStatus);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(45)]
		public virtual extern void StopAllStreams();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern void Read([In] int hDevice, [MarshalAs(UnmanagedType.BStr)] out string reply);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(47)]
		public virtual extern void Write([In] int hDevice, [In][MarshalAs(UnmanagedType.BStr)] string command);
	}
}
