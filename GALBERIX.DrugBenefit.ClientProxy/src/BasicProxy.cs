using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities;

namespace GALBERIX.DrugBenefit.ClientProxy
{
    /// <summary>
    /// A class that represents proxy for IBasicProxy service.
    /// </summary>
    public class BasicProxy : IBasicProxy
    {
        /// <summary>
        /// Singleton pattern
        /// </summary>
        private static BasicProxy _instance;

        /// <summary>
        /// An instance of the main service proxy class.
        /// </summary>
        private BasicClient _client;

        /// <summary>
        /// The address last passed to ReOpen.
        /// </summary>
        private static string _address;

        /// <summary>
        /// Gets BasicProxy instance.
        /// </summary>
        public static BasicProxy Instance
        {
            get
            {
                // CreateNewProxy dereferences _instance, so the instance must be assigned before
                // the first client is created; the lock keeps that pair atomic.
                lock (locker)
                {
                    if (_instance == null)
                    {
                        _instance = new BasicProxy();
                        // initialize client.
                        CreateNewProxy();
                    }
                    else
                    {
                        // A closing, closed or faulted client is rebuilt on each access to
                        // Instance, so callers get a usable connection without checking state.
                        if (_instance._client.State == CommunicationState.Closing ||
                            _instance._client.State == CommunicationState.Closed ||
                            _instance._client.State == CommunicationState.Faulted)
                        {
                            CreateNewProxy();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Gets Basic client.
        /// </summary>
        private BasicClient Client
        {
            get
            {
                // One caller at a time: concurrent callers would both try to open the same channel.
                lock (locker)
                {
                    // Treats a gap since the last call at least as long as the binding's CloseTimeout
                    // as idle and swaps in a fresh client before use.
                    if (DateTime.Now.Subtract(_lastAccessTime).CompareTo(_client.Endpoint.Binding.CloseTimeout) >= 0)
                    {
                        CreateNewProxy();
                    }

                    _lastAccessTime = DateTime.Now;

                    // Loops until the client is Opened; each ObjectDisposedException from Open
                    // replaces the client and tries again, so a disposed channel never reaches a call.
                    while (_client.State != CommunicationState.Opened)
                    {
                        try
                        {
                            _client.Open();
                        }
                        catch (ObjectDisposedException)
                        {
                            CreateNewProxy();
                        }
                    }

                    return _client;
                }
            }
        }

        /// <summary>
        /// Last call time.
        /// </summary>
        private DateTime _lastAccessTime = DateTime.Now;

        /// <summary>
        /// Initializes a new instance of the BasicProxy class.
        /// </summary>
        protected BasicProxy()
        {
        }

        /// <summary>
        /// Creates new client proxy instance.
        /// </summary>
        private static void CreateNewProxy()
        {
            lock (locker)
            {
                CloseProxy();
                // A client replaced after ReOpen keeps the address passed there.
                _instance._client = _address == null ? new BasicClient() : new BasicClient("WSHttpBinding_IBasicProxy", _address);
            }
        }

        /// <summary>
        /// Reopen connection to the server.
        /// </summary>
        /// <param name="address">Server address.</param>
        public void ReOpen(string address)
        {
            lock (locker)
            {
                // Closes the current client first so only one client is held at a time.
                CloseProxy();
                _address = address;
                _instance._client = new BasicClient("WSHttpBinding_IBasicProxy", address);
            }
        }

        /// <summary>
        /// Closes existing connection.
        /// </summary>
        private static void CloseProxy()
        {
            lock (locker)
            {
                if (_instance._client == null)
                {
                    return;
                }

                try
                {
                    // A client that is closing, closed or faulted cannot be closed gracefully, so
                    // it is aborted instead.
                    if (_instance._client.State == CommunicationState.Closing ||
                        _instance._client.State == CommunicationState.Closed ||
                        _instance._client.State == CommunicationState.Faulted)
                    {
                        _instance._client.Abort();
                    }
                    else
                    {
                        _instance._client.Close();
                    }
                }
                catch (CommunicationException)
                {
                    _instance._client.Abort();
                }
                catch (TimeoutException)
                {
                    _instance._client.Abort();
                }
                catch (Exception)
                {
                    _instance._client.Abort();
                }
                finally
                {
                    // Cleared even after Abort, so callers must assign a new client straight
                    // after; until then _client is null and the Client property would throw.
                    _instance._client = null;
                }
            }
        }

        /// <summary>
        /// Authenticates user.
        /// </summary>
        /// <param name="name">User name.</param>
        /// <param name="password">User password.</param>
        /// <returns>List of permission id.</returns>
        public List<Guid> Authenticate(string name, string password)
        {
            try
            {
                return this.Client.Authenticate(name, password);
            }
            catch (FaultException<AuthenticationException> e)
            {
                // Unwraps the service fault so callers catch a plain AuthenticationException
                // carrying the fault's message.
                throw new AuthenticationException(e.Message);
            }
        }

        public List<FileEntity> GetFiles(string path, Guid userId)
        {
            return this.Client.GetFiles(path, userId);
        }

        public void UpdateFile(string path, bool deleted, byte[] body, Guid userId)
        {
            this.Client.UpdateFile(path, deleted, body, userId);
        }

        public byte[] GetFile(string path, Guid userId)
        {
            return this.Client.GetFile(path, userId);
        }

        public byte[] GetFileCompressed(string path, Guid userId)
        {
            return this.Client.GetFileCompressed(path, userId);
        }

        /// <summary>
        /// One lock object guards both instance creation and every client swap.
        /// </summary>
        private static object locker = new object();
    }
}
