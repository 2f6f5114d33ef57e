using System.Windows.Forms;

namespace Client
{
    internal static class BindingSources
    {
        /// <summary>
        /// Mono ignores a DataMember set before the parent source has its entity: the child's member is set again
        /// each time the parent gets one.
        /// </summary>
        public static void FollowDataMember(BindingSource parent, BindingSource child, string dataMember)
        {
            parent.DataSourceChanged += delegate { child.DataMember = null; child.DataMember = dataMember; };
        }
    }
}
