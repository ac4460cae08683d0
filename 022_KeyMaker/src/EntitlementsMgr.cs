using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.Windows;
using QuavaLin;
using BILogging;
using CoreClient;

namespace KeyMaker
{
    /// <summary>
    /// InProgress is set in IsInProgress and cleared by SetData or ResetFlags. A request that
    /// throws leaves it set, and later requests for that credential are then dropped.
    /// </summary>
    public static class EntitlementsMgr
    {
        // Entitlements are stored in a dictionary.  This dictionary is used as a cache.
        // The Entitlements can be in 3 different states for each identity: 
        //  1. In Progress = TRUE.  There is a request in progress for getings these entitlements.  
        //      If queried at this state the caller will be passed OLD(CACHED) values until the request is complete.
        //  2. In Progress = FALSE, NeedsRefresh = TRUE.  There is no request in progress, but the entitlements are outdated.
        //      If queried at this state the caller will be passed OLD(CACHED) values until the request is complete.
        //  3. In Progress = FALSE, NeedsRefresh = FALSE.  There is no request in progress and the entitlements are not outdated.
        //      If queried at this state the caller will be passed CURRENT values.

        // The Core client is initialized only when entitlements are requested.  This is to ensure that the core client is not  
        // initialized before doing things like importing or reading settings from it that should not be used after initializing it.

        protected class EntitlementsData
        {
            public CoreEntitlements Entitlements;
            public bool InProgress;
            private bool _needsRefresh;

            public EntitlementsData(CoreEntitlements entitlements, bool inProgress, bool needsRefresh)
            {
                Entitlements = entitlements;
                InProgress = inProgress;
                NeedsRefresh = needsRefresh;
            }

            // A null entitlements should be refreshed
            public bool NeedsRefresh
            {
                // A slot with no entitlements always reports that it needs a refresh, whatever
                // flag was stored.
                get { return _needsRefresh || (Entitlements == null); }
                set { _needsRefresh = value; }
            }
        }

        private static Dictionary<string, EntitlementsData> _dictEntitlements = new Dictionary<string, EntitlementsData>();
        private static readonly object _lockEntitlements = new object();

        /// <summary>
        /// Only set while GetEntitlements is waiting. Without a caller waiting, DefaultCallback's
        /// signal does nothing.
        /// </summary>
        private static System.Threading.Tasks.TaskCompletionSource _finished = null;

        private static CoreClient _coreClient = null;

        // Method that will be called when the Entitlements data is returned.
        public delegate void GetEntitlementsCallback(string credentialID, QuavaLin.CoreEntitlements entitlements);

        /// <summary>
        /// If any initialization is needed this is where we do it
        /// </summary>
        private static bool InitCoreClient()
        {
            // Null checks only log and do not return. A null CurrentApplication throws on the next
            // line.
            if (_coreClient == null)
            {
                if (App.CurrentApplication == null)
                {
                    Log.Write("CredentialLinkMgr:InitCoreClient Application is null. Can't initialize");
                }

                if (App.CurrentApplication.CoreClient == null)
                {
                    Log.Write("CredentialLinkMgr:InitCoreClient CoreClient is null. Can't initialize.");
                }

                _coreClient = App.CurrentApplication.CoreClient;
            }

            return _coreClient != null;
        }

        /// <summary>
        /// Get the entitlements for this identity asynchronously.
        /// </summary>
        public static void GetEntitlementsWithCallback(string credentialID, GetEntitlementsCallback callback)
        {
            if (!InitCoreClient())
            {
                Log.Write(LogMode.Error, $"Unable to get entitlements for {credentialID}. SDK core is null.");
                return;
            }

            // IsInProgress also claims the slot. When a request is already running, this call
            // returns without invoking the callback.
            if (!IsInProgress(credentialID))
            {
                if (NeedsRefresh(credentialID))
                {
                    // On the UI thread the fetch is moved to a worker so the blocking SDK call
                    // does not freeze the UI. Off the UI thread it runs inline.
                    if (Application.Current.Dispatcher.Thread == Thread.CurrentThread)
                    {
                        Task.Run(() =>
                        {
                            GetEntitlementsInternal(credentialID, callback);
                        });
                    }
                    else
                    {
                        GetEntitlementsInternal(credentialID, callback);
                    }
                }
                else
                {
                    // Call the callback right away.  There is no need to refresh
                    CoreEntitlements entitlements = FindEntitlements(credentialID);
                    callback(credentialID, entitlements);

                    // The callback runs before the slot is released, so a nested request for the
                    // same credential made from inside the callback is dropped.
                    ResetFlags(credentialID);
                }
            }
        }

        /// <summary>
        /// Get the entitlements for this identity synchronously if they already exist in the dictionary.
        /// Do not wait for a progress call or for anything else.  
        /// If there are no entitlements in the dicionary, return an empty object.
        /// </summary>
        /// <param name="credentialID"></param>
        /// <returns></returns>
        public static CoreEntitlements GetCachedEntitlements(string credentialID)
        {
            EntitlementsData data = GetData(credentialID);

            if (data != null)
                return data.Entitlements;
            else
                return new CoreEntitlements();  // There is nothing to return, return an empty entitlements object
        }

        /// <summary>
        /// Get the entitlements for this identity synchronously. If the entitlements are not up to date and a request is not already
        /// in progress, the entitlements object will be refreshed.  If the entitlements are up to date but a refresh is already in progress
        /// we try to wait for that request to be completed before returning data.
        /// </summary>
        /// <param name="credentialID"></param>
        /// <returns></returns>
        public static CoreEntitlements GetEntitlements(string credentialID)
        {
            // A shared static field, so two overlapping GetEntitlements calls replace each other's
            // wait handle.
            _finished = new System.Threading.Tasks.TaskCompletionSource();  // make sure we block until the task has completed.
            GetEntitlementsWithCallback(credentialID, DefaultCallback);
            // Waits at most 1.5 seconds. After that, whatever is cached is returned, possibly null
            // or stale.
            _finished.Task.Wait(1500);
            _finished = null;

            return GetCachedEntitlements(credentialID);
        }

        /// <summary>
        /// Call the core client to get the entitlements for this identity, and set our internal data.  Do not wait for the operation
        /// to be completed before passing back the data.
        /// </summary>
        /// <param name="credentialID"></param>
        public static void GetEntitlementsWithoutWaiting(string credentialID)
        {
            GetEntitlementsWithCallback(credentialID, DefaultCallback);
        }

        /// <summary>
        /// Default callback we use when nothing is passed into the methods.
        /// </summary>
        /// <param name="credentialID"></param>
        /// <param name="entitlements"></param>
        private static void DefaultCallback(string credentialID, CoreEntitlements entitlements)
        {
            SetData(credentialID, entitlements);
            _finished?.TrySetResult();

            Log.Write("EntitlementsMgr: Entitlements for " + credentialID + " are " + (entitlements == null ? "NULL." : entitlements.ToString()));
        }

        /// <summary>
        /// Set all the flags so the entitlements for each identity will be refreshed on the next call.
        /// </summary>
        public static void ResetNeedsRefresh()
        {
            lock (_lockEntitlements)
            {
                foreach (var entitlementsData in _dictEntitlements)
                {
                    entitlementsData.Value.NeedsRefresh = true;
                }
            }
        }

        public static bool NeedsRefresh(string credentialID)
        {
            EntitlementsData data = GetData(credentialID);

            return (data == null || data.NeedsRefresh);
        }

        private static EntitlementsData GetData(string credentialID)
        {
            lock (_lockEntitlements)
            {
                if (_dictEntitlements.ContainsKey(credentialID))
                    return _dictEntitlements[credentialID];
                else
                    return null;
            }
        }

        private static void SetData(string credentialID, CoreEntitlements entitlements)
        {
            lock (_lockEntitlements)
            {
                if (_dictEntitlements.ContainsKey(credentialID))
                {
                    EntitlementsData data = _dictEntitlements[credentialID];

                    data.Entitlements = entitlements;
                    data.NeedsRefresh = false;
                    data.InProgress = false;
                }
                else
                {
                    EntitlementsData data = new EntitlementsData(entitlements, false, false);
                    _dictEntitlements[credentialID] = data;
                }
            }
        }

        private static bool IsInProgress(string credentialID)
        {
            // Check-and-set happen under one lock, so only one caller per credential can start a
            // fetch. A new entry starts with null entitlements and needs a refresh.
            lock (_lockEntitlements)
            {
                EntitlementsData data = null;

                if (!_dictEntitlements.ContainsKey(credentialID))
                {
                    data = new EntitlementsData(null, false, true);   // Needs Refresh
                    _dictEntitlements.Add(credentialID, data);
                }
                else
                    data = _dictEntitlements[credentialID];

                if (!data.InProgress)
                {
                    data.InProgress = true;   // mark as being in progress
                    return false;
                }
                else
                    return true; // in Progress           
            }
        }

        private static void ResetFlags(string credentialID)
        {
            lock (_lockEntitlements)
            {
                if (_dictEntitlements.ContainsKey(credentialID))
                {
                    EntitlementsData data = _dictEntitlements[credentialID];
                    data.NeedsRefresh = false;
                    data.InProgress = false;
                }
            }
        }

        private static CoreEntitlements FindEntitlements(string credentialID)
        {
            EntitlementsData data = GetData(credentialID);

            if (data != null) 
                return data.Entitlements;
            else
                return null;
        }

        /// <summary>
        /// Call the core to get the entitlements.  Pass it the callback method so updated entitlements can be
        /// passed back from progress calls.
        /// </summary>
        private static void GetEntitlementsInternal(string credentialID, GetEntitlementsCallback callback)
        {
            Log.Write(LogMode.Debug, "Getting entitlements for " + credentialID + " from SDK Core.");
            CoreEntitlements entitlements = _coreClient.GetAllEntitlements(credentialID);
            Log.Write(LogMode.Debug, "Finished getting entitlements for " + credentialID + ": " + ((entitlements != null) ? entitlements.ToString() : null));

            // With DefaultCallback the data is stored twice, and _finished is signalled before the
            // second store.
            if (callback != null)
                callback(credentialID, entitlements);

            SetData(credentialID, entitlements);
        }
    }
}
