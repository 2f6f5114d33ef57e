/*
 * Declares a view whose only member is the Merge event, which carries its data in MergeEventArgs.
 */
namespace Client
{
    using System;

    internal interface IMergePatientView : IView
    {
        event EventHandler<MergeEventArgs> Merge;
    }
}
