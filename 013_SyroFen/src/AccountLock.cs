/*
 * Runs work under a lock that belongs to one account sid, so callers for the same sid go one at a
 * time and different sids can run in parallel. Each sid gets its own lock object the first time it
 * is asked for, and that object is kept in a dictionary that a shared lock guards.
 */
using ZendaLix.ServiceMessages;
using System;
using System.Collections.Generic;

namespace SyroFen
{
    public class AccountLock
    {


        // Lock object for ourselves
        protected object _Lock = new object();

        // Account lock objects
        private Dictionary<string, object> _Accounts = new Dictionary<string, object>();


        public AccountLock()
        {
        }


        private object GetLock(string sid)
        {
            object LockObj=null;
            lock (_Lock)
            {
                // Get the lock object
                if (_Accounts.ContainsKey(sid))
                {
                    LockObj = _Accounts[sid];
                }
                else
                {
                    LockObj = new object();
                    _Accounts.Add(sid, LockObj);
                }
            }
            return LockObj;
        }



        // Lock and execute function
        public T Lock<T>(string sid, Func<T> action)

        {
            // GetLock releases the dictionary lock before this sid lock is taken, so a slow action
            // never blocks lookups for other sids.
            lock (GetLock(sid)) { return action(); }
        }


        // Lock and call action
        public void Lock(string sid, Action action)
        {
            lock (GetLock(sid)) { action(); }
        }
    }
}
