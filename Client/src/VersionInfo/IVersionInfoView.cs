/*
 * Version info view that is given a list of strings and an integer start value, both write-only.
 */
using System.Collections.Generic;

namespace Client.VersionInfo
{
    internal interface IVersionInfoView : IView
    {
        List<string> Files { set; }
        int Start { set; }
    }
}
