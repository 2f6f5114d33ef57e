using System;

namespace Controls
{
    /// <summary>
    /// Carries the value picked in a journal opened as a drop-down (Journal.FindValueChanged).
    /// </summary>
    public class AddCertificateEventHandlerEventArgs : EventArgs
    {
        private readonly object _addedValue;

        public AddCertificateEventHandlerEventArgs(object addedValue)
        {
            _addedValue = addedValue;
        }

        /// <summary>
        /// Identifier of the picked element, or null when nothing is selected.
        /// </summary>
        public object AddedValue
        {
            get { return _addedValue; }
        }
    }
}
