/*
 * Carries the certificate number given at construction to the handlers of a certificate-adding
 * event, and the value cannot be changed afterwards.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Событие, добавления сертификата
    /// </summary>
    public class AddCertificateEventArgs : EventArgs
    {
        private string _number;

        /// <summary>
        /// Номер сертификата
        /// </summary>
        public string Number
        {
            get { return _number; }
        }
        public AddCertificateEventArgs(string number)
        {
            _number = number;
        }
    }
}
