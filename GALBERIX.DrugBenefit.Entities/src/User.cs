/*
 * Holds the current user's ids and action codes. It has two modes. While `OnService` is false,
 * `Instance` is one lazily created object shared by every thread. Once `RegisterForCurrentThread`
 * has been called, which also switches `OnService` on, `Instance` returns the `User` registered
 * for the calling managed thread, or null when that thread has none. `OnService` and the
 * per-thread dictionary are guarded by the same lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GALBERIX.DrugBenefit.Entities
{
    public class User
    {
        private static Dictionary<int, User> _users = new Dictionary<int, User>();
        private static object _usersLocker = new object();

        private static User _instance;
        public static User Instance
        {
            get
            {
                if (!OnService)
                {
                    if (_instance == null)
                    {
                        _instance = new User();
                    }
                    return _instance;
                }
                // Lookup is by `ManagedThreadId`, so a registration stays with that thread until
                // it is registered again.
                lock (_usersLocker)
                {
                    if (_users.ContainsKey(Thread.CurrentThread.ManagedThreadId))
                    {
                        return _users[Thread.CurrentThread.ManagedThreadId];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        private static bool _onService = false;
        public static bool OnService 
        {
            get
            {
                lock (_usersLocker)
                {
                    return _onService;
                }
            }
            set
            {
                lock (_usersLocker)
                {
                    _onService = value;
                }
            }
        }


        /// <summary>
        /// Protected, so instances come from `Instance`, `RegisterForCurrentThread` or subclasses.
        /// </summary>
        protected User()
        { }

        /// <summary>
        /// Any earlier entry for the thread is replaced. The new `User` has only `UserId` set: the
        /// other ids stay `Guid.Empty` and `Actions` stays null until `LoadActions` is called.
        /// </summary>
        public static void RegisterForCurrentThread(Guid userId)
        {
            OnService = true;
            lock (_usersLocker)
            {
                if (_users.ContainsKey(Thread.CurrentThread.ManagedThreadId))
                {
                    _users.Remove(Thread.CurrentThread.ManagedThreadId);
                }
                User user = new User();
                user.UserId = userId;
                _users.Add(Thread.CurrentThread.ManagedThreadId, user);
            }
        }

        private Guid _userId;
        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private Guid _organizationId;
        public Guid OrganizationId
        {
            get { return _organizationId; }
            set { _organizationId = value; }
        }

        private Guid _subdivisionId;
        public Guid SubdivisionId
        {
            get { return _subdivisionId; }
            set { _subdivisionId = value; }
        }

        private Guid _organizationTypeId;
        public Guid OrganizationTypeId
        {
            get { return _organizationTypeId; }
            set { _organizationTypeId = value; }
        }

        private Guid _employeeId;
        public Guid EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }
        private List<ActionCode> _actions;

        public List<ActionCode> Actions
        {
            get { return _actions; }
            set { _actions = value; }
        }

        /// <summary>
        /// Replaces the action codes with those the proxy returns for `_userId`, so `UserId` must
        /// be set first.
        /// </summary>
        public void LoadActions(IBenefitProxy dataProxy)
        {
            _actions = dataProxy.GetUserActions(_userId);
        }
    }
}
