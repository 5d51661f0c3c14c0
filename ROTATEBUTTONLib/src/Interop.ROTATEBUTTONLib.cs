/*
 * Bridges COM connection-point events from a rotate-button control to .NET event handlers. A
 * provider is built around the control's connection point container. The first handler added looks
 * up the connection point for the event interface, and each handler then gets its own sink helper,
 * which is advised on that point and kept in a list with its cookie. Removing a handler finds its
 * helper by delegate equality, unadvises it by cookie, and releases the connection point once the
 * last helper goes. The finalizer, which Dispose also runs, unadvises any helpers that remain, and
 * all of this work runs under a lock on the provider itself.
 */
namespace ROTATEBUTTONLib {
    using System.Runtime.InteropServices;

    internal sealed class _DRotateButtonEvents_EventProvider : _DRotateButtonEvents_Event, System.IDisposable {

        /// <summary>
        /// Set only by the constructor, whose cast throws InvalidCastException if the object passed
        /// in is not a connection point container.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per added handler, in the order added. It is null before the first
        /// add and again after the last remove, and the remove methods check for that.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means no handler is attached yet or the last one has been removed; the add methods
        /// test this to decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Resolves the connection point by the GUID of the event interface type and starts an
        /// empty helper list. It is called only from an add method while the lock is held, so two
        /// threads adding at once cannot both initialize.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pLocalConnectionPoint = null;
            System.Guid tmpguid = typeof(_DRotateButtonEvents).GUID;
            // If the container has no point for this GUID, the failure surfaces as an exception,
            // and the caller's finally still releases the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out pLocalConnectionPoint);
            m_ConnectionPoint = pLocalConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call creates a separate sink, so adding the same handler twice gives two
        /// advisories, two cookies and two callbacks per event.
        /// </summary>
        public void add_RotateVeer(_DRotateButtonEvents_RotateVeerEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DRotateButtonEvents_SinkHelper helper = new _DRotateButtonEvents_SinkHelper();
                int cookie = 0;
                // The helper is advised before it is stored, so if Advise throws, the list is left
                // unchanged.
                m_ConnectionPoint.Advise(helper, out cookie);
                // Unadvise needs this cookie later, so it is kept on the helper.
                helper.m_dwCookie = cookie;
                helper.m_RotateVeerDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first helper whose RotateVeer delegate equals the handler. A handler
        /// that is not found, or a remove before any add, does nothing.
        /// </summary>
        public void remove_RotateVeer(_DRotateButtonEvents_RotateVeerEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    // Count is read before RemoveAt, so count == 1 below means the helper just
                    // removed was the only one. Example: with two helpers, removing one sees count
                    // 2 and keeps the point; removing the other then sees 1 and releases it.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DRotateButtonEvents_SinkHelper helper = ((_DRotateButtonEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers added for the other two events have this delegate null, so
                            // they are skipped here.
                            if (((helper.m_RotateVeerDelegate != null) 
                                        && helper.m_RotateVeerDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    // Releasing the point and nulling both fields returns the
                                    // provider to its starting state, so a later add runs Init
                                    // again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the add_RotateVeer pattern, storing the handler in the RotateRever slot of a
        /// fresh helper.
        /// </summary>
        public void add_RotateRever(_DRotateButtonEvents_RotateReverEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DRotateButtonEvents_SinkHelper helper = new _DRotateButtonEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RotateReverDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses the same search and teardown as remove_RotateVeer but matches on the RotateRever
        /// delegate only.
        /// </summary>
        public void remove_RotateRever(_DRotateButtonEvents_RotateReverEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DRotateButtonEvents_SinkHelper helper = ((_DRotateButtonEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_RotateReverDelegate != null) 
                                        && helper.m_RotateReverDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same pattern again, filling only the Push slot of a new helper.
        /// </summary>
        public void add_Push(_DRotateButtonEvents_PushEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DRotateButtonEvents_SinkHelper helper = new _DRotateButtonEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PushDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the Push delegate; the last removal releases the shared connection point,
        /// whichever event kind it was.
        /// </summary>
        public void remove_Push(_DRotateButtonEvents_PushEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DRotateButtonEvents_SinkHelper helper = ((_DRotateButtonEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_PushDelegate != null) 
                                        && helper.m_PushDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Explicit interface events route += and -= to the public add and remove methods, so both
        /// paths share one lock and one helper list.
        /// </summary>
        event _DRotateButtonEvents_RotateVeerEventHandler _DRotateButtonEvents_Event.RotateVeer {
            add {
                this.add_RotateVeer(value);
            }
            remove {
                this.remove_RotateVeer(value);
            }
        }

        event _DRotateButtonEvents_RotateReverEventHandler _DRotateButtonEvents_Event.RotateRever {
            add {
                this.add_RotateRever(value);
            }
            remove {
                this.remove_RotateRever(value);
            }
        }

        event _DRotateButtonEvents_PushEventHandler _DRotateButtonEvents_Event.Push {
            add {
                this.add_Push(value);
            }
            remove {
                this.remove_Push(value);
            }
        }

        /// <summary>
        /// No COM work happens here; the connection point is looked up lazily on the first add.
        /// </summary>
        public _DRotateButtonEvents_EventProvider(object container) :
                base() {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every remaining helper and then releases the connection point. Nothing is done
        /// when no handler is attached, because the point is null then. Exceptions are swallowed so
        /// that teardown does not throw.
        /// </summary>
        ~_DRotateButtonEvents_EventProvider() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DRotateButtonEvents_SinkHelper helper = ((_DRotateButtonEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void Dispose() {
            // Runs the finalizer body through reflection on object.Finalize, which dispatches
            // virtually to this class's finalizer. Suppressing finalization afterward stops the
            // garbage collector from running it a second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
