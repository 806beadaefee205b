/*
 * Bridges a player control's outgoing notifications to .NET delegates.
 * _DSPlayerEvents_EventProvider lazily finds the control's connection point for _DSPlayerEvents.
 * For every handler added it creates a separate _DSPlayerEvents_SinkHelper, advises that helper,
 * and keeps the returned cookie. When the control raises a notification on an advised helper, the
 * helper calls the single delegate it holds or ignores the call. SPlayerClass declares the
 * control's methods by dispatch id and its events; their bodies are supplied by the runtime, not
 * by code here. Removing the last helper, or calling Dispose, unadvises the helpers and releases
 * the connection point.
 */
namespace SPLAYERLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System;
    using System.Runtime.InteropServices.ComTypes;
    
    /// <summary>
    /// Receives notifications from the control. With no class interface, COM reaches this object
    /// only through _DSPlayerEvents, and the hidden flag keeps it out of type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DSPlayerEvents_SinkHelper : _DSPlayerEvents
    {
        /// <summary>
        /// One slot per notification kind. The provider fills exactly one slot per helper, so each
        /// helper forwards a single kind and leaves the rest null.
        /// </summary>
        public _DSPlayerEvents_MoveFirstEventEventHandler m_MoveFirstEventDelegate;
        public _DSPlayerEvents_MoveEndEventEventHandler m_MoveEndEventDelegate;
        public _DSPlayerEvents_PlayEventEventHandler m_PlayEventDelegate;
        public _DSPlayerEvents_StopEventEventHandler m_StopEventDelegate;
        public _DSPlayerEvents_MoveNextEventEventHandler m_MoveNextEventDelegate;
        public _DSPlayerEvents_MoveLastEventEventHandler m_MoveLastEventDelegate;
        public _DSPlayerEvents_MoveToEventEventHandler m_MoveToEventDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. It is the only handle
        /// Unadvise accepts, so it must survive until the helper is disconnected.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Invoked by the control through the connection point. It passes nReserved on unchanged
        /// when a MoveFirst delegate is set, and silently drops the call when the slot is null.
        /// </summary>
        public void MoveFirstEvent(int nReserved)
        {
            if ((this.m_MoveFirstEventDelegate != null))
            {
                this.m_MoveFirstEventDelegate(nReserved);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding rule as MoveFirstEvent, applied to the MoveEnd slot.
        /// </summary>
        public void MoveEndEvent(int nReserved)
        {
            if ((this.m_MoveEndEventDelegate != null))
            {
                this.m_MoveEndEventDelegate(nReserved);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding rule, applied to the Play slot.
        /// </summary>
        public void PlayEvent(int nReserved)
        {
            if ((this.m_PlayEventDelegate != null))
            {
                this.m_PlayEventDelegate(nReserved);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding rule, applied to the Stop slot.
        /// </summary>
        public void StopEvent(int nReserved)
        {
            if ((this.m_StopEventDelegate != null))
            {
                this.m_StopEventDelegate(nReserved);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding rule, applied to the MoveNext slot.
        /// </summary>
        public void MoveNextEvent(int nReserved)
        {
            if ((this.m_MoveNextEventDelegate != null))
            {
                this.m_MoveNextEventDelegate(nReserved);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding rule, applied to the MoveLast slot.
        /// </summary>
        public void MoveLastEvent(int nReserved)
        {
            if ((this.m_MoveLastEventDelegate != null))
            {
                this.m_MoveLastEventDelegate(nReserved);
                return;
            }
        }
        
        /// <summary>
        /// The only notification carrying a real argument. nPos is passed to the MoveTo delegate as
        /// received, with no range check here.
        /// </summary>
        public void MoveToEvent(int nPos)
        {
            if ((this.m_MoveToEventDelegate != null))
            {
                this.m_MoveToEventDelegate(nPos);
                return;
            }
        }

        /// <summary>
        /// Only the provider can create helpers. Every slot starts null, so any callback that
        /// arrives before the provider assigns a delegate is ignored.
        /// </summary>
        internal _DSPlayerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MoveFirstEventDelegate = null;
            this.m_MoveEndEventDelegate = null;
            this.m_PlayEventDelegate = null;
            this.m_StopEventDelegate = null;
            this.m_MoveNextEventDelegate = null;
            this.m_MoveLastEventDelegate = null;
            this.m_MoveToEventDelegate = null;
        }
    }
    
    /// <summary>
    /// Adds and removes handlers for the control's notifications through one connection point. The
    /// list and the connection point are created together on the first add and dropped together on
    /// the last remove or on Dispose. Every public member locks on this instance.
    /// </summary>
    sealed class _DSPlayerEvents_EventProvider : _DSPlayerEvents_Event, IDisposable
    {
        /// <summary>
        /// Taken from the constructor argument and kept for the object's lifetime, so Init can run
        /// again after a teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for all seven event kinds in one list, in subscription order. It is null
        /// before the first add and after the connection point is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet initialised or already released. Each add_ method checks this field,
        /// not the list, to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point whose interface id is the GUID of _DSPlayerEvents, then
        /// starts an empty helper list.
        /// </summary>
        private void Init()
        {
            Guid tempGuid = typeof(_DSPlayerEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Every call creates a new helper and a new advise, even for a handler already added.
        /// Adding the same delegate twice therefore makes the control call it twice.
        /// </summary>
        public void add_MoveFirstEvent(_DSPlayerEvents_MoveFirstEventEventHandler handler)
        {
            // Locking on this serialises add, remove and Dispose. Without it, two first adds could
            // both run Init, and the second would overwrite the first's list and connection point.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Lazy setup happens here, so the control is only contacted once someone
                // subscribes.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DSPlayerEvents_SinkHelper sinkHelper = new _DSPlayerEvents_SinkHelper();
                // Advise runs before the delegate is stored. A notification delivered in between
                // finds a null slot and is dropped. If Advise throws, the helper is never added to
                // the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_MoveFirstEventDelegate = handler;
                // The list index is not tied to the cookie; removal finds helpers by delegate
                // equality.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first helper whose MoveFirst delegate equals handler. A handler with no
        /// match, or a call before any add, changes nothing.
        /// </summary>
        public void remove_MoveFirstEvent(_DSPlayerEvents_MoveFirstEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is advised, either because nothing was ever added or
                // because the last helper was already removed.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // helperCount counts helpers of every kind, not just MoveFirst ones. That is
                    // why the connection point is kept while any other event still has a
                    // subscriber.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    for (
                    ; (helperIndex < helperCount); 
                    helperIndex = (helperIndex + 1))
                    {
                        _DSPlayerEvents_SinkHelper sinkHelper = ((_DSPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        // Delegate Equals compares the target and the method. A freshly built
                        // delegate over the same instance method therefore matches the one added
                        // earlier.
                        if (((sinkHelper.m_MoveFirstEventDelegate != null) 
                                    && sinkHelper.m_MoveFirstEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with a Play helper and a Stop helper, removing Play sees
                            // count 2 and breaks, keeping the connection. Removing Stop afterwards
                            // sees count 1 and falls through to the release.
                            if ((helperCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed helper was the sole entry. After the
                            // list is nulled, the loop ends because the index moves to 1 and the
                            // count was 1.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event. Subscribing through _DSPlayerEvents_Event routes to the public
        /// add_/remove_ pair.
        /// </summary>
        event _DSPlayerEvents_MoveFirstEventEventHandler _DSPlayerEvents_Event.MoveFirstEvent
        {
            add
            {
                this.add_MoveFirstEvent(value);
            }
            remove
            {
                this.remove_MoveFirstEvent(value);
            }
        }
        
        /// <summary>
        /// Same lazy init and one-helper-per-handler advise as add_MoveFirstEvent, storing the
        /// handler in the MoveEnd slot.
        /// </summary>
        public void add_MoveEndEvent(_DSPlayerEvents_MoveEndEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DSPlayerEvents_SinkHelper sinkHelper = new _DSPlayerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_MoveEndEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching rule as remove_MoveFirstEvent, applied to the MoveEnd slot. The connection
        /// point is released only when this removal empties the shared list.
        /// </summary>
        public void remove_MoveEndEvent(_DSPlayerEvents_MoveEndEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    for (
                    ; (helperIndex < helperCount); 
                    helperIndex = (helperIndex + 1))
                    {
                        _DSPlayerEvents_SinkHelper sinkHelper = ((_DSPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_MoveEndEventDelegate != null) 
                                    && sinkHelper.m_MoveEndEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event that forwards to add_MoveEndEvent and remove_MoveEndEvent.
        /// </summary>
        event _DSPlayerEvents_MoveEndEventEventHandler _DSPlayerEvents_Event.MoveEndEvent
        {
            add
            {
                this.add_MoveEndEvent(value);
            }
            remove
            {
                this.remove_MoveEndEvent(value);
            }
        }
        
        /// <summary>
        /// Lazy init, then one advised helper whose Play slot holds handler.
        /// </summary>
        public void add_PlayEvent(_DSPlayerEvents_PlayEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DSPlayerEvents_SinkHelper sinkHelper = new _DSPlayerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_PlayEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose Play delegate equals handler. Other kinds still listed
        /// keep the connection alive.
        /// </summary>
        public void remove_PlayEvent(_DSPlayerEvents_PlayEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    for (
                    ; (helperIndex < helperCount); 
                    helperIndex = (helperIndex + 1))
                    {
                        _DSPlayerEvents_SinkHelper sinkHelper = ((_DSPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_PlayEventDelegate != null) 
                                    && sinkHelper.m_PlayEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event that forwards to the Play add and remove methods.
        /// </summary>
        event _DSPlayerEvents_PlayEventEventHandler _DSPlayerEvents_Event.PlayEvent
        {
            add
            {
                this.add_PlayEvent(value);
            }
            remove
            {
                this.remove_PlayEvent(value);
            }
        }
        
        /// <summary>
        /// Lazy init, then one advised helper whose Stop slot holds handler.
        /// </summary>
        public void add_StopEvent(_DSPlayerEvents_StopEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DSPlayerEvents_SinkHelper sinkHelper = new _DSPlayerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_StopEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose Stop delegate equals handler. Release happens only when
        /// helperCount was 1.
        /// </summary>
        public void remove_StopEvent(_DSPlayerEvents_StopEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    for (
                    ; (helperIndex < helperCount); 
                    helperIndex = (helperIndex + 1))
                    {
                        _DSPlayerEvents_SinkHelper sinkHelper = ((_DSPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_StopEventDelegate != null) 
                                    && sinkHelper.m_StopEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event that forwards to the Stop add and remove methods.
        /// </summary>
        event _DSPlayerEvents_StopEventEventHandler _DSPlayerEvents_Event.StopEvent
        {
            add
            {
                this.add_StopEvent(value);
            }
            remove
            {
                this.remove_StopEvent(value);
            }
        }
        
        /// <summary>
        /// Lazy init, then one advised helper whose MoveNext slot holds handler.
        /// </summary>
        public void add_MoveNextEvent(_DSPlayerEvents_MoveNextEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DSPlayerEvents_SinkHelper sinkHelper = new _DSPlayerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_MoveNextEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose MoveNext delegate equals handler, following the same
        /// break-or-release rule.
        /// </summary>
        public void remove_MoveNextEvent(_DSPlayerEvents_MoveNextEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    for (
                    ; (helperIndex < helperCount); 
                    helperIndex = (helperIndex + 1))
                    {
                        _DSPlayerEvents_SinkHelper sinkHelper = ((_DSPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_MoveNextEventDelegate != null) 
                                    && sinkHelper.m_MoveNextEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event that forwards to the MoveNext add and remove methods.
        /// </summary>
        event _DSPlayerEvents_MoveNextEventEventHandler _DSPlayerEvents_Event.MoveNextEvent
        {
            add
            {
                this.add_MoveNextEvent(value);
            }
            remove
            {
                this.remove_MoveNextEvent(value);
            }
        }
        
        /// <summary>
        /// Lazy init, then one advised helper whose MoveLast slot holds handler.
        /// </summary>
        public void add_MoveLastEvent(_DSPlayerEvents_MoveLastEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DSPlayerEvents_SinkHelper sinkHelper = new _DSPlayerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_MoveLastEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose MoveLast delegate equals handler, following the same
        /// break-or-release rule.
        /// </summary>
        public void remove_MoveLastEvent(_DSPlayerEvents_MoveLastEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    for (
                    ; (helperIndex < helperCount); 
                    helperIndex = (helperIndex + 1))
                    {
                        _DSPlayerEvents_SinkHelper sinkHelper = ((_DSPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_MoveLastEventDelegate != null) 
                                    && sinkHelper.m_MoveLastEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event that forwards to the MoveLast add and remove methods.
        /// </summary>
        event _DSPlayerEvents_MoveLastEventEventHandler _DSPlayerEvents_Event.MoveLastEvent
        {
            add
            {
                this.add_MoveLastEvent(value);
            }
            remove
            {
                this.remove_MoveLastEvent(value);
            }
        }
        
        /// <summary>
        /// Lazy init, then one advised helper whose MoveTo slot holds handler. That helper forwards
        /// the nPos argument.
        /// </summary>
        public void add_MoveToEvent(_DSPlayerEvents_MoveToEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DSPlayerEvents_SinkHelper sinkHelper = new _DSPlayerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_MoveToEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose MoveTo delegate equals handler, following the same
        /// break-or-release rule.
        /// </summary>
        public void remove_MoveToEvent(_DSPlayerEvents_MoveToEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    for (
                    ; (helperIndex < helperCount); 
                    helperIndex = (helperIndex + 1))
                    {
                        _DSPlayerEvents_SinkHelper sinkHelper = ((_DSPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_MoveToEventDelegate != null) 
                                    && sinkHelper.m_MoveToEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event that forwards to the MoveTo add and remove methods.
        /// </summary>
        event _DSPlayerEvents_MoveToEventEventHandler _DSPlayerEvents_Event.MoveToEvent
        {
            add
            {
                this.add_MoveToEvent(value);
            }
            remove
            {
                this.remove_MoveToEvent(value);
            }
        }
        
        /// <summary>
        /// Only stores the container; no connection is made until the first add. The cast throws if
        /// container does not support IConnectionPointContainer.
        /// </summary>
        public _DSPlayerEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Disconnects every helper that is still advised and releases the connection point, then
        /// suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            // Takes the same lock as add and remove, so teardown cannot interleave with a
            // subscription in progress.
            System.Threading.Monitor.Enter(this);
            try
            {
                // When nothing was added, or everything was removed, the connection point is null
                // and Dispose only suppresses finalization.
                if ((this.m_ConnectionPoint != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    for (
                    ; (helperIndex < helperCount); 
                    helperIndex = (helperIndex + 1))
                    {
                        _DSPlayerEvents_SinkHelper sinkHelper = ((_DSPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        // Every remaining helper is unadvised by its cookie, whatever its event
                        // kind. The helpers are not taken out of the list one by one; the whole
                        // list is dropped afterwards.
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            // Runs outside the lock and on every call. Because the container is kept, a later add
            // would initialise a fresh connection.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Declares the control for COM creation by the given CLSID. The string names _DSPlayerEvents
    /// as its source interface, and the flags mark it creatable, licensed and a control.
    /// </summary>
    [ComSourceInterfaces("SPLAYERLib._DSPlayerEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AA2CE646-592C-11D5-9406-C4CA14C10000")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class SPlayerClass : _DSPlayer, SPlayer, _DSPlayerEvents_Event
    {
        /// <summary>
        /// PreserveSig keeps the unmanaged signature, so the int result reaches the caller
        /// unchanged rather than being turned into an exception. The dispatch id fixes which member
        /// is invoked.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public extern 
virtual int MoveFirst();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int MoveNext();

        /// <summary>
        /// The path is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public extern 
virtual int SetSerFileName([MarshalAs(UnmanagedType.BStr)] string strSerFilePath);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int MoveEnd();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public extern 
virtual int Play();

        /// <summary>
        /// Parameters marked Struct are marshalled as VARIANTs, so the object passed must be
        /// convertible to one.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public extern 
virtual int GetCurrentSubHeadInfo([MarshalAs(UnmanagedType.Struct)] object pSubHeadInfo);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int BufToSerHeadInfo([MarshalAs(UnmanagedType.Struct)] 
object pBuf, [MarshalAs(UnmanagedType.Struct)] object pSerHeadInfo);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public extern 
virtual int BufToSubHeadInfo([MarshalAs(UnmanagedType.Struct)] object pBuf, [MarshalAs(UnmanagedType.Struct)] object pInfo);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int GetSerHeadInfo([MarshalAs(UnmanagedType.Struct)] 
object pInfo, int nBufSize);

        /// <summary>
        /// The result arrives as a VARIANT and is returned as object. What the object holds is
        /// decided by the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern 
virtual object GetImageDataPtr();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern 
virtual object GetImageBitmapInfoHeaderPtr();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int Test([MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int MoveLast();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int Stop();

        /// <summary>
        /// Takes a count plus a VARIANT of settings. This code does not check that the count agrees
        /// with the VARIANT's contents.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int SetShowWay(short nShowWayCount, [MarshalAs(UnmanagedType.Struct)] 
object vtShowWay);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int SetZoomShowWay(short nZoomShowWayCount, [MarshalAs(UnmanagedType.Struct)] object vtZoomShowWay);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        public extern 
virtual int GetCurrentFrameNo();

        /// <summary>
        /// The three ref ints can be written by the control, so callers read them back after the
        /// call. nType and the VARIANT are passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public extern 
virtual int CopyCurrentFrameData(ref int nWidth, ref int nHeight, 
ref int nInterlace, int nType, [MarshalAs(UnmanagedType.Struct)] object varpD);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public extern 
virtual int MoveTo(int nPos);

        /// <summary>
        /// pInfo is passed by reference together with nBufSize, which the control receives as
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public extern 
virtual int GetSerHeadInfoVB(ref int pInfo, int nBufSize);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual short test111([MarshalAs(UnmanagedType.Struct)] object x);

        /// <summary>
        /// The only setter with no return value, so no status is reported for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public extern 
virtual void SetPlaySpeed(int nPlaySpeed);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public extern 
virtual int GetPlaySpeed();

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int SetDetailWndPosition(int nLeft, int nTop);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public extern 
virtual int CopyCurrentFrameDataVB(ref int nWidth, ref int nHeight, 
ref int nInterlace, int nType, [MarshalAs(UnmanagedType.Struct)] object pImg);

        /// <summary>
        /// The path is marshalled as a BSTR. fpCallBack is passed as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public extern 
virtual int SaveToLocal([MarshalAs(UnmanagedType.BStr)] 
string strFilePath, int fpCallBack);

        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern 
virtual int GetKeyFrameNo();

        /// <summary>
        /// -552 is the standard dispatch id reserved for a control's about box.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public extern 
virtual void AboutBox();

        /// <summary>
        /// The seven events have no managed bodies here. Each matches one notification of
        /// _DSPlayerEvents.
        /// </summary>
        public virtual extern event _DSPlayerEvents_MoveFirstEventEventHandler MoveFirstEvent;

        public virtual extern event _DSPlayerEvents_MoveEndEventEventHandler MoveEndEvent;

        public virtual extern event _DSPlayerEvents_PlayEventEventHandler PlayEvent;

        public virtual extern event _DSPlayerEvents_StopEventEventHandler StopEvent;

        public virtual extern event _DSPlayerEvents_MoveNextEventEventHandler MoveNextEvent;

        public virtual extern event _DSPlayerEvents_MoveLastEventEventHandler MoveLastEvent;

        public virtual extern event _DSPlayerEvents_MoveToEventEventHandler MoveToEvent;
    }
}
