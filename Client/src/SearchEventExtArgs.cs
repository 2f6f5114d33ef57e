/*
 * Adds to SearchEventArgs a string-keyed dictionary, created empty per instance, that carries
 * named search arguments to presenters.
 */
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    public class SearchEventExtArgs : Controls.SearchEventArgs
    {
        Dictionary<string, object> _args  = new Dictionary<string,object>();
        public Dictionary<string, object> Args
        {
            get { return _args; }
        }
            
        
    }
}
