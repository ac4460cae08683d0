using BILogging;
using SyroFen.PipeMessages;
using BIDB;
using CaltaBex;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;

namespace SyroFen
{
    /// <summary>
    /// Subscribe to windows events to handle password change notifications.
    /// When a password change of an enrolled user is received, the user's
    /// credential is cached and the connected authenticator pipe clients
    /// are notified.
    /// </summary>
    static class PasswordChanged
    {
        /// <summary>
        /// A repeat of the same event ID and SID within 2.5 s of the last handled one is dropped.
        /// For example, events at 0.0 s and 2.4 s give one handled and one dropped; a third at 3.0
        /// s is handled.
        /// </summary>
        readonly static double _maxTimeBetweenDuplicatesSec = 2.5;

        struct EventLogData
        { 
            public int ID;
            public EventLogWatcher watcher;
            public EventLogQuery query;
            public bool handleDuplicates;           // If true, handles duplicate events with the same reference.
        }

        static List<EventLogData> _listEventLogData;

        static Dictionary<string, DateTime> _dictLastReceivedEvents;

        public static void Subscribe()
        {
            // Both collections are replaced, so earlier watcher entries and stored timestamps are
            // discarded.
            _listEventLogData = new List<EventLogData>();
            _dictLastReceivedEvents = new Dictionary<string, DateTime>();

            // 4723 is not deduplicated; only 4724 and 4693 pass through the duplicate window.
            SubscribeEvent(4723, false);        // User attempted to change password.
            SubscribeEvent(4724, true);         // User attempted to reset password.
            SubscribeEvent(4693, true);         // Recovery agent attempted to retrieve protected key for a user.
        }

        /// <summary>
        /// If EventLogReadingException is thrown, the ID is not added to the list, so it is neither
        /// watched nor deduplicated. Other exceptions propagate to the caller.
        /// </summary>
        static void SubscribeEvent(int ID, bool handleDuplicates)
        {
            try
            {
                var elData = new EventLogData { ID = ID };

                elData.query = new EventLogQuery("Security", PathType.LogName, $"*[System/EventID={ID}]");

                elData.watcher = new EventLogWatcher(elData.query);

                elData.handleDuplicates = handleDuplicates;

                // The handler is attached before enabling, so it is in place when delivery starts.
                elData.watcher.EventRecordWritten += new EventHandler<EventRecordWrittenEventArgs>(ReceivedEvent);

                elData.watcher.Enabled = true;

                Log.Write($"PasswordChanged: Subscribed to EventLog ID: {ID}");

                // Added only after enabling succeeded, so Unsubscribe disposes only watchers that
                // were started.
                _listEventLogData.Add(elData);
            }
            catch (EventLogReadingException exer)
            {
                Log.Write($"[Error] PasswordChanged: Exception while subscribing to EventLog ID: {ID}: Exception: {exer.Message}");
            }
        }

        /// <summary>
        /// The duplicate timestamps are kept; only the watchers are disabled, disposed and removed.
        /// </summary>
        public static void Unsubscribe()
        {
            if (_listEventLogData != null)
            {
                foreach (var elData in _listEventLogData)
                {
                    Log.Write($"PasswordChanged: Unsubscribed from EventLog ID: {elData.ID}");

                    elData.watcher.Enabled = false;

                    elData.watcher.Dispose();
                }

                _listEventLogData.Clear();
            }
        }

        /// <summary>
        /// Occurs when a subscribed EventLog record was written.
        /// </summary>
        static void ReceivedEvent(object obj, EventRecordWrittenEventArgs arg)
        {
            var eventRecord = arg.EventRecord;

            if (eventRecord == null)
            {
                return;
            }

            // Only audit-success records go on; failures and records with neither keyword are
            // dropped.
            if (!ParseEvent(eventRecord))
            {
                return;
            }

            var sid = GetSid(eventRecord);

            if (string.IsNullOrEmpty(sid))
            {
                Log.Write($"[Error] PasswordChanged: Unable retrieve SID from EventLog ID {eventRecord.Id}.");
                return;
            }

            HandlePasswordChanged(eventRecord.Id, sid);
        }

        /// <summary>
        /// The duplicate check runs first, so a repeat costs no database read. Clients are notified
        /// whether or not caching succeeded, and the result is passed along.
        /// </summary>
        public static void HandlePasswordChanged(int id, string sid)
        {
            if (IsDuplicate(id, sid))
            {
                return;
            }

            var enrollment = QueryUserEnrollment.GetEnrollmentBySid(sid);

            if (enrollment.IsError)
            {
                Log.Write($"Error reading user entry for SID '{sid}': {enrollment.Error}");
                return;
            }

            // A successful lookup without an entry means the SID is not enrolled.
            if ((object)enrollment.Success == null)
            {
                Log.Write($"PasswordChanged: No enrolled user found for SID '{sid}', ignoring message");
                return;
            }

            Log.Write($"PasswordChanged: Caching credential for {sid}");

            var res = MsgCacheCredential.PerformCacheCredential(sid);

            var cacheSucceeded = res.IsSuccess; 

            if (cacheSucceeded)
            {
                Log.Write("PasswordChanged: Cache credential succeeded.");
            }
            else
            {
                Log.Write($"PasswordChanged: Unable to cache credential for {sid}");
            }

            // Notify the authenticator clients connected to the pipe server.

            var clients = Service.GetAuthenticatorPipeClients(sid);

            foreach (var client in clients)
            {
                Log.Write(LogMode.Debug, $"Client connection found for {sid}. PID: {client.PID}.  Path: {client.Path}. Sending PasswordChanged message.");
                    
                client.SendPasswordChanged(sid, cacheSucceeded);
            }
        }

        static bool ParseEvent(EventRecord eventRecord)
        {
            var success = IsSuccess(eventRecord);

            Log.Write($"PasswordChanged: Received EventLog ID: {eventRecord.Id} Success: {success}");
            
            return success;
        }

        /// <summary>
        /// The SID's position in Properties depends on the event ID. Other IDs yield an empty
        /// string, which the caller rejects.
        /// </summary>
        static string GetSid(EventRecord eventRecord)
        {
            string sid = string.Empty;

            if (eventRecord.Id == 4723 || eventRecord.Id == 4724)
            {
                sid = eventRecord.Properties[2].Value.ToString(); // For EventLog ID 4723 and 4724 SID is the third eventRecord.Properties item.

            }

            if (eventRecord.Id == 4693)
            {
                sid = eventRecord.Properties[0].Value.ToString(); // For EventLog ID 4693 SID is the first eventRecord.Properties item.
            }

            return sid;
        }

        static bool IsSuccess(EventRecord eventRecord)
        {
            // The first audit keyword found decides the result. Matching is against the display
            // names exactly as written here.
            foreach (var keyword in eventRecord.KeywordsDisplayNames)
            {
                if (keyword == "Audit Success")
                {
                    return true;
                }

                if (keyword == "Audit Failure")
                {
                    return false;
                }
            }

            return false;
        }

        static bool IsDuplicate(int eventID, string sid)
        {
            // Password EventLog IDs 4723, 4724 and 4693 are handled.
            // Note: For some reason security EventLog IDs 4723, 4724 and 4693 are duplicated even though only 1 windows message for the event appears in the log and there is only 1 subscribed EventLogWatcher for that message.  i.e. There is differenet behaviour for each EventLogWatcher instead of sharing an EventLogWatcher for all password state messages.

            if (ShouldHandleDuplicates(eventID))
            {
                // The key joins ID and SID, so a reset and a recovery event for the same user are
                // timed separately.
                var key = string.Format($"{eventID} - {sid}");

                var time = DateTime.Now;

                if (_dictLastReceivedEvents.ContainsKey(key))
                {
                    var diff = time - _dictLastReceivedEvents[key];

                    if (diff.TotalSeconds <= _maxTimeBetweenDuplicatesSec)
                    {
                        Log.Write($"PasswordChanged: Ignoring duplicate EventLog ID: {eventID} for SID: {sid}");

                        return true;
                    }
                }

                // Stored only for handled events, so the window counts from the last handled event
                // rather than the last dropped one. Entries stay until the next Subscribe.
                _dictLastReceivedEvents[key] = time;
            }

            return false;
        }

        /// <summary>
        /// IDs that are not in the list, such as one whose subscription failed, are never
        /// deduplicated.
        /// </summary>
        static bool ShouldHandleDuplicates(int eventID)
        {
            if (_listEventLogData != null)
            {
                foreach (var elData in _listEventLogData)
                {
                    if (elData.ID == eventID)
                    {
                        return elData.handleDuplicates;
                    }
                }
            }

            return false;
        }
    }
}
