/*
 * Receives event calls from the COM source for one subscription and forwards each one to its
 * delegate if that delegate is set. The provider fills in one delegate and the cookie from Advise.
 */
using System.Runtime.InteropServices;
namespace TalnoRio
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ICoLMMeasurementEvents_SinkHelper : TalnoRio._ICoLMMeasurementEvents
	{
		public _ICoLMMeasurementEvents_DataReadyEventHandler m_DataReadyDelegate;
		public _ICoLMMeasurementEvents_PlugAndPlayEventHandler m_PlugAndPlayDelegate;
		public int m_dwCookie;
		public void DataReady(int hDevice, int channel)
		{
			// A sink made for the other event has a null delegate here, so the call does nothing.
			if (m_DataReadyDelegate != null)
			{
				m_DataReadyDelegate(hDevice, channel);
				return;
			}
		}
		public void PlugAndPlay()
		{
			if (m_PlugAndPlayDelegate != null)
			{
				m_PlugAndPlayDelegate();
				return;
			}
		}
		internal _ICoLMMeasurementEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_DataReadyDelegate = null;
			m_PlugAndPlayDelegate = null;
		}
	}
}
