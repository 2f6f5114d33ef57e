/*
 * Role editor view contract that only adds a Save event to IView.
 */
using System;

namespace Client
{
    internal interface IRoleEditorView : IView
    {
        event EventHandler<EventArgs> Save;
    }
}
