/*
 * Implements the .NET events of the COM class by subscribing to the component's connection point.
 * Adding a handler finds the connection point on first use, creates a sink helper, calls Advise
 * and keeps the sink with its cookie in a list. Removing a handler finds the matching sink and
 * calls Unadvise, and once the last sink of either event type is gone it releases the connection
 * point. All changes lock on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace TalnoRio
{
	internal sealed partial class _ICoLMMeasurementEvents_EventProvider : TalnoRio._ICoLMMeasurementEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			IConnectionPoint connectionPoint=null;
			// FindConnectionPoint looks up the connection point for the interface whose IID is in
			// refiid. The sink list is created here too, so the connection point and the list are
			// always reset together.
			Guid refiid=new Guid(new byte[16] {157, 241, 203, 52, 161, 135, 142, 68, 161, 242, 155, 99, 235, 19, 188, 52});
			m_ConnectionPointContainer.FindConnectionPoint(ref refiid, out connectionPoint);
			m_ConnectionPoint=connectionPoint;
			m_aEventSinkHelpers=new ArrayList();
		}
		public void add_DataReady(_ICoLMMeasurementEvents_DataReadyEventHandler handler)
		{
			bool lockTaken=false;
			try
			{
				// All subscription changes lock on this instance. lockTaken lets the finally block
				// call Exit only if Enter actually took the lock.
				Monitor.Enter(this,ref lockTaken);
				// Init runs on the first subscription and again after the last one is removed,
				// because removal sets both fields to null.
				if (m_ConnectionPoint==null)
				{
					Init();
				}
				_ICoLMMeasurementEvents_SinkHelper sinkHelper=new _ICoLMMeasurementEvents_SinkHelper();
				int pdwCookie=0;
				// Advise registers the new sink with the COM source and returns a cookie, which is
				// stored so that removal can Unadvise exactly this sink. Each add creates a new
				// sink, so adding the same handler twice makes two registrations.
				m_ConnectionPoint.Advise(sinkHelper,out pdwCookie);
				sinkHelper.m_dwCookie=pdwCookie;
				sinkHelper.m_DataReadyDelegate=handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		public void remove_DataReady(_ICoLMMeasurementEvents_DataReadyEventHandler handler)
		{
			bool lockTaken=false;
			try
			{
				Monitor.Enter(this,ref lockTaken);
				if (m_aEventSinkHelpers!=null)
				{
					int count=m_aEventSinkHelpers.Count;
					int index=0;
					if (0<count)
					{
						do
						{
							_ICoLMMeasurementEvents_SinkHelper sinkHelper=(_ICoLMMeasurementEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Only the first sink whose delegate equals the handler is removed, so
							// a handler added twice needs two removals. Sinks for the other event
							// leave this delegate null and are skipped.
							if (sinkHelper.m_DataReadyDelegate!=null&&sinkHelper.m_DataReadyDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count is the list size before RemoveAt, and it covers sinks of
								// both events. If count was above 1, other sinks remain and the
								// connection point stays. If it was 1, the connection point is
								// released and both fields are cleared.
								if (count>1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
								break;
							}
							index++;
						}while(index<count);
					}
				}
			}
			
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		public void add_PlugAndPlay(_ICoLMMeasurementEvents_PlugAndPlayEventHandler handler)
		{
			bool lockTaken=false;
			try
			{
				Monitor.Enter(this,ref lockTaken);
				if (m_ConnectionPoint==null)
				{
					Init();
				}
				_ICoLMMeasurementEvents_SinkHelper sinkHelper=new _ICoLMMeasurementEvents_SinkHelper();
				int pdwCookie=0;
				m_ConnectionPoint.Advise(sinkHelper,out pdwCookie);
				sinkHelper.m_dwCookie=pdwCookie;
				sinkHelper.m_PlugAndPlayDelegate=handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		public void remove_PlugAndPlay(_ICoLMMeasurementEvents_PlugAndPlayEventHandler handler)
		{
			bool lockTaken=false;
			try
			{
				Monitor.Enter(this,ref lockTaken);
				if (m_aEventSinkHelpers!=null)
				{
					int count=m_aEventSinkHelpers.Count;
					int index=0;
					if (0<count)
					{
						do
						{
							_ICoLMMeasurementEvents_SinkHelper sinkHelper=(_ICoLMMeasurementEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_PlugAndPlayDelegate!=null&&sinkHelper.m_PlugAndPlayDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count>1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
								break;
							}
							index++;
						}while(index<count);
					}
				}
			}
			
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// The container is only cast and stored here; no connection point is looked up until the
		/// first handler is added.
		/// </summary>
		public _ICoLMMeasurementEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer=(IConnectionPointContainer)container;
		}
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
