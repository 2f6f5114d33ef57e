/*
 * Declares the contract for a stamp editor: the stamp text and an auto flag can be read and set,
 * with events for changes and saving.
 */
namespace Client
{
    using System;

    internal interface IStampView : IView
    {
        string Stamp { get; set; }
        bool Auto { get; set; }

        event EventHandler StampChanged;
        event EventHandler Save;
        event EventHandler AutoChanged;

        void Close();
    }
}
