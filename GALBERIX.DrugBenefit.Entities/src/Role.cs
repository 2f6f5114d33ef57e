/*
 * A role directory entry mapped to [gtbenefit].[Роль] and cached at session level. Saving the role
 * and adding or removing actions all go through `DataProxy`, passing the current
 * `User.Instance.UserId`. The change methods only set a flag, and the action list is fetched again
 * on the next `Actions` read.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Activation;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    [TableMap("[gtbenefit].[Роль]")]
    [Cacheable(cacheLevel: DataCacheLevel.Session)]
    public class Role : Directory<Role>
    {   
        [DataMember]
        [FieldMap("id")]
        private int? _id;

        [DataMember]
        [FieldMap("Наименование")]
        private string _name;

        /// <summary>
        /// Set by `AddAction` and `RemoveAction`. Reading `Actions` clears it.
        /// </summary>
        private bool _actionsChanged = false;

        public override object Identifier
        {
            get { return _id; }
        }

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Field("Роль")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        private List<Action> _actions = new List<Action>();
        public List<Action> Actions
        {
            get
            {            
                // Without a proxy, the list kept in memory is returned unchanged, and the flag is
                // still cleared.
                if (DataProxy != null)
                {
                    // Reloads only when the list is null or flagged as changed; otherwise repeated
                    // reads reuse the list from the last load.
                    if (_actions == null || _actionsChanged)
                    {
                        _actions = DataProxy.GetActionsForRole(this,User.Instance.UserId);
                    }
                }
                _actionsChanged = false;
                return _actions;
            }
        }

        public Role()
            :base(null)
        {}

        public Role(IBenefitProxy proxy)
            : base(proxy)
        { }

        public int Save()
        {
            // The proxy's return value becomes the role's id, so a new role gets its key from this
            // call.
            _id = DataProxy.SaveRole(this,User.Instance.UserId);
            return Id.Value;
        }

        public void AddAction(Action action)
        {
            DataProxy.AddActionToRole(this, action, User.Instance.UserId);
            _actionsChanged = true;
        }

        public void RemoveAction(Action action)
        {
            DataProxy.RemoveActionFromRole(this, action, User.Instance.UserId);
            _actionsChanged = true;
        }
    }
}
