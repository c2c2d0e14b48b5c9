/*
 * Maps one row of the dbo.DrilldownSet table for LINQ to SQL and adds the per-user access and
 * display rules that go with it. Every column setter follows one pattern: it compares the value,
 * raises PropertyChanging, stores the new value, then raises PropertyChanged, so the data context
 * can track edits. The four child collections and the owning User reference keep both ends of each
 * relation in step through attach/detach callbacks and the User setter. The methods at the end
 * read Owner, IsDemo, AllowModify and the share collections to decide edit and delete rights. They
 * also return a user's own theme and grid position, falling back to the set-wide values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2DataRepo.models
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.DrilldownSet")]
    public class DrilldownSet : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance is passed with every PropertyChanging event, so raising it
        /// allocates nothing; the property name is left empty because the event only signals that
        /// something is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _IDDrilldownSet;

        private string _Name;

        private string _Summary;

        private string _CreatorName;

        private DateTime _DateCreated;

        private string _ModificatorName;

        private Nullable<DateTime> _DateModified;

        private int _ThemeId;

        private int _DisplayGridIdx;

        private string _Owner;

        private bool _AllowModify;

        private bool _IsDemo;

        /// <summary>
        /// The child collections are EntitySets so LINQ to SQL can load them lazily and report
        /// additions and removals through the callbacks wired in the constructor.
        /// </summary>
        private EntitySet<DrilldownSetCust> _DrilldownSetCusts;

        private EntitySet<DrilldownSetItem> _DrilldownSetItems;

        private EntitySet<UserDrilldownSet> _UserDrilldownSets;

        private EntitySet<UsergroupDrilldownSet> _UsergroupDrilldownSets;

        /// <summary>
        /// Holds the owning user; Owner is the foreign-key column behind it and the two must agree.
        /// </summary>
        private EntityRef<User> _User;

        /// <summary>
        /// Each EntitySet gets an attach and a detach callback, so adding or removing a child here
        /// also sets or clears that child's DrilldownSet back-reference.
        /// </summary>
        public DrilldownSet()
        {
            this._DrilldownSetCusts = new EntitySet<DrilldownSetCust>(new Action<DrilldownSetCust>(this.attach_DrilldownSetCusts), new Action<DrilldownSetCust>(this.detach_DrilldownSetCusts));
            this._DrilldownSetItems = new EntitySet<DrilldownSetItem>(new Action<DrilldownSetItem>(this.attach_DrilldownSetItems), new Action<DrilldownSetItem>(this.detach_DrilldownSetItems));
            this._UserDrilldownSets = new EntitySet<UserDrilldownSet>(new Action<UserDrilldownSet>(this.attach_UserDrilldownSets), new Action<UserDrilldownSet>(this.detach_UserDrilldownSets));
            this._UsergroupDrilldownSets = new EntitySet<UsergroupDrilldownSet>(new Action<UsergroupDrilldownSet>(this.attach_UsergroupDrilldownSets), new Action<UsergroupDrilldownSet>(this.detach_UsergroupDrilldownSets));
            this._User = default(EntityRef<User>);
        }

        /// <summary>
        /// The database assigns the identity value, and AutoSync.OnInsert copies it back into this
        /// property after the insert is submitted.
        /// </summary>
        [Column(Storage = "_IDDrilldownSet", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int IDDrilldownSet
        {
            get { return this._IDDrilldownSet; }
            set
            {
                // The equality check keeps change tracking and listeners from seeing an edit when
                // the same value is assigned again.
                if (this._IDDrilldownSet != value)
                {
                    this.SendPropertyChanging();
                    this._IDDrilldownSet = value;
                    this.SendPropertyChanged("IDDrilldownSet");
                }
            }
        }

        /// <summary>
        /// NOT NULL with a 150-character limit in the database; the setter itself enforces neither
        /// rule.
        /// </summary>
        [Column(Storage = "_Name", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage = "_Summary", DbType = "NVarChar(MAX)")]
        public string Summary
        {
            get { return this._Summary; }
            set
            {
                if (this._Summary != value)
                {
                    this.SendPropertyChanging();
                    this._Summary = value;
                    this.SendPropertyChanged("Summary");
                }
            }
        }

        [Column(Storage = "_CreatorName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string CreatorName
        {
            get { return this._CreatorName; }
            set
            {
                if (this._CreatorName != value)
                {
                    this.SendPropertyChanging();
                    this._CreatorName = value;
                    this.SendPropertyChanged("CreatorName");
                }
            }
        }

        [Column(Storage = "_DateCreated", DbType = "DateTime NOT NULL")]
        public DateTime DateCreated
        {
            get { return this._DateCreated; }
            set
            {
                if (this._DateCreated != value)
                {
                    this.SendPropertyChanging();
                    this._DateCreated = value;
                    this.SendPropertyChanged("DateCreated");
                }
            }
        }

        [Column(Storage = "_ModificatorName", DbType = "NVarChar(50)")]
        public string ModificatorName
        {
            get { return this._ModificatorName; }
            set
            {
                if (this._ModificatorName != value)
                {
                    this.SendPropertyChanging();
                    this._ModificatorName = value;
                    this.SendPropertyChanged("ModificatorName");
                }
            }
        }

        [Column(Storage = "_DateModified", DbType = "DateTime")]
        public Nullable<DateTime> DateModified
        {
            get { return this._DateModified; }
            set
            {
                if (this._DateModified != value)
                {
                    this.SendPropertyChanging();
                    this._DateModified = value;
                    this.SendPropertyChanged("DateModified");
                }
            }
        }

        [Column(Storage = "_ThemeId", DbType = "Int NOT NULL")]
        public int ThemeId
        {
            get { return this._ThemeId; }
            set
            {
                if (this._ThemeId != value)
                {
                    this.SendPropertyChanging();
                    this._ThemeId = value;
                    this.SendPropertyChanged("ThemeId");
                }
            }
        }

        [Column(Storage = "_DisplayGridIdx", DbType = "Int NOT NULL")]
        public int DisplayGridIdx
        {
            get { return this._DisplayGridIdx; }
            set
            {
                if (this._DisplayGridIdx != value)
                {
                    this.SendPropertyChanging();
                    this._DisplayGridIdx = value;
                    this.SendPropertyChanged("DisplayGridIdx");
                }
            }
        }

        /// <summary>
        /// Owner is nullable and is the key behind the User reference.
        /// </summary>
        [Column(Storage = "_Owner", DbType = "NVarChar(50)")]
        public string Owner
        {
            get { return this._Owner; }
            set
            {
                if (this._Owner != value)
                {
                    // Once the User reference is loaded or assigned, the key may only change
                    // through the User setter; setting Owner directly would let the column and the
                    // object disagree, so it throws.
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._Owner = value;
                    this.SendPropertyChanged("Owner");
                }
            }
        }

        [Column(Storage = "_AllowModify", DbType = "Bit NOT NULL")]
        public bool AllowModify
        {
            get { return this._AllowModify; }
            set
            {
                if (this._AllowModify != value)
                {
                    this.SendPropertyChanging();
                    this._AllowModify = value;
                    this.SendPropertyChanged("AllowModify");
                }
            }
        }

        [Column(Storage = "_IsDemo", DbType = "Bit NOT NULL")]
        public bool IsDemo
        {
            get { return this._IsDemo; }
            set
            {
                if (this._IsDemo != value)
                {
                    this.SendPropertyChanging();
                    this._IsDemo = value;
                    this.SendPropertyChanged("IsDemo");
                }
            }
        }

        /// <summary>
        /// Assign replaces the whole collection's content rather than the EntitySet instance, so
        /// the attach/detach callbacks still fire for each item.
        /// </summary>
        [Association(Name = "DrilldownSet_DrilldownSetCust", Storage = "_DrilldownSetCusts", ThisKey = "IDDrilldownSet", OtherKey = "IDDrilldownSet")]
        public EntitySet<DrilldownSetCust> DrilldownSetCusts
        {
            get { return this._DrilldownSetCusts; }
            set { this._DrilldownSetCusts.Assign(value); }
        }

        [Association(Name = "DrilldownSet_DrilldownSetItem", Storage = "_DrilldownSetItems", ThisKey = "IDDrilldownSet", OtherKey = "IDDrilldownSet")]
        public EntitySet<DrilldownSetItem> DrilldownSetItems
        {
            get { return this._DrilldownSetItems; }
            set { this._DrilldownSetItems.Assign(value); }
        }

        [Association(Name = "DrilldownSet_UserDrilldownSet", Storage = "_UserDrilldownSets", ThisKey = "IDDrilldownSet", OtherKey = "IDDrilldownSet")]
        public EntitySet<UserDrilldownSet> UserDrilldownSets
        {
            get { return this._UserDrilldownSets; }
            set { this._UserDrilldownSets.Assign(value); }
        }

        [Association(Name = "DrilldownSet_UsergroupDrilldownSet", Storage = "_UsergroupDrilldownSets", ThisKey = "IDDrilldownSet", OtherKey = "IDDrilldownSet")]
        public EntitySet<UsergroupDrilldownSet> UsergroupDrilldownSets
        {
            get { return this._UsergroupDrilldownSets; }
            set { this._UsergroupDrilldownSets.Assign(value); }
        }

        /// <summary>
        /// The set-null delete rule means that removing a user in the database leaves the set in
        /// place with Owner cleared.
        /// </summary>
        [Association(Name = "User_DrilldownSet", Storage = "_User", ThisKey = "Owner", OtherKey = "UserName", IsForeignKey = true, DeleteRule = "SET NULL")]
        public User User
        {
            get { return this._User.Entity; }
            set
            {
                User previousValue = this._User.Entity;
                // The second test lets an assignment of null go through while the reference is
                // still unloaded, which marks it as assigned.
                if (previousValue != value || !this._User.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing the reference before removing from the old user's collection
                        // means that any nested assignment of null to User during Remove finds
                        // nothing to change and returns.
                        this._User.Entity = null;
                        previousValue.DrilldownSets.Remove(this);
                    }
                    this._User.Entity = value;
                    if (value != null)
                    {
                        value.DrilldownSets.Add(this);
                        // The backing field is written directly because the Owner setter would
                        // throw now that the reference has a value.
                        this._Owner = value.UserName;
                    }
                    else
                    {
                        this._Owner = default(string);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before the field is written so a tracking context can snapshot the original
        /// values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Invoked by the EntitySet when a cust is added, so the child points back at this set.
        /// </summary>
        private void attach_DrilldownSetCusts(DrilldownSetCust entity)
        {
            this.SendPropertyChanging();
            entity.DrilldownSet = this;
        }

        /// <summary>
        /// Invoked on removal; clearing the child's reference detaches it from this set.
        /// </summary>
        private void detach_DrilldownSetCusts(DrilldownSetCust entity)
        {
            this.SendPropertyChanging();
            entity.DrilldownSet = null;
        }

        private void attach_DrilldownSetItems(DrilldownSetItem entity)
        {
            this.SendPropertyChanging();
            entity.DrilldownSet = this;
        }

        private void detach_DrilldownSetItems(DrilldownSetItem entity)
        {
            this.SendPropertyChanging();
            entity.DrilldownSet = null;
        }

        private void attach_UserDrilldownSets(UserDrilldownSet entity)
        {
            this.SendPropertyChanging();
            entity.DrilldownSet = this;
        }

        private void detach_UserDrilldownSets(UserDrilldownSet entity)
        {
            this.SendPropertyChanging();
            entity.DrilldownSet = null;
        }

        private void attach_UsergroupDrilldownSets(UsergroupDrilldownSet entity)
        {
            this.SendPropertyChanging();
            entity.DrilldownSet = this;
        }

        private void detach_UsergroupDrilldownSets(UsergroupDrilldownSet entity)
        {
            this.SendPropertyChanging();
            entity.DrilldownSet = null;
        }

        /// <summary>
        /// Returns true if user can edit the drilldownset or if user has edit rights : he is either the owner
        /// or he has been given the rights, e.g via his user group.
        /// </summary>
        public bool CanBeEditedBy(string username, bool wantsToSaveChanges)
        {
            // Example: Owner "ann", user "bob" shared through a group, AllowModify false: isOwner
            // false, access true, result false; with AllowModify true the result is true.
            bool isOwner = IsOwner(username);
            bool hasAccessRightForUser = HasAccessRight(username);
            bool allowModify = this.AllowModify;

            // user can modify if his is owner or he has been allowed that and panel allows
            bool canEditDrilldownSetPropertiesAndPosition = isOwner || (hasAccessRightForUser && allowModify);

            // Saving is refused on demo sets even for the owner. Without saving, a demo set with
            // AllowModify on is editable by anyone, because HasAccessRight returns true for every
            // user on demo sets.
            if (wantsToSaveChanges) // user wants to save curr drilldown set
            {
                // owner cant modify demo panel
                if (this.IsDemo)
                    return false;
                else 
                    return canEditDrilldownSetPropertiesAndPosition;
            }
            return canEditDrilldownSetPropertiesAndPosition;
        }

        // Returns true if user can delete. Demo drilldown sets cant be deleted
        public bool CanBeDeletedBy(string username)
        {
            // Deletion ignores shares and AllowModify: only the owner may delete, and never a demo
            // set.
            bool isOwner = IsOwner(username);
            return !this.IsDemo && isOwner;
        }

        /// <summary>
        /// Returns the user's existing customisation row, or builds a new one and adds it to this
        /// set's collection. A new row is inserted only when the data context is submitted.
        /// </summary>
        public DrilldownSetCust GetOrCreateCust(string username)
        {
            // first try to get it
            DrilldownSetCust cust = GetCust(username);

            // if no cust, create one
            if (cust == null)
            {
                // The new cust starts with only the set and user name filled in, so its ThemeId
                // and DisplayGridIdx overrides stay empty and the getters below fall back to the
                // set's values.
                cust = new DrilldownSetCust
                {
                    DrilldownSet = this,
                    UserName = username
                };
                // Adding also triggers attach_DrilldownSetCusts, which assigns DrilldownSet again.
                this.DrilldownSetCusts.Add(cust);
            }
            return cust;
        }

        public DrilldownSetCust GetCust(string username)
        {
            // SingleOrDefault returns null when the user has no cust and throws if more than one
            // cust has that user name.
            DrilldownSetCust cust = (from c in this.DrilldownSetCusts where c.UserName == username select c).SingleOrDefault();
            return cust;
        }

        public int GetThemeId(string username)
        {
            DrilldownSetCust cust = GetCust(username);
            // Example: set ThemeId 3, user's cust ThemeId 7, result 7; a cust with no ThemeId, or
            // no cust, gives 3.
            if (cust != null && cust.ThemeId.HasValue)
                return (int)cust.ThemeId;

            return this.ThemeId;
        }

        // Each user can have his own position for the drilldownset thxs to cust
        public EDisplayGrid GetDisplayGrid(string username)
        {
            DrilldownSetCust cust = GetCust(username);
            // The stored int is cast to EDisplayGrid without a range check; C# allows such a cast
            // even when the number names no member.
            if (cust != null && cust.DisplayGridIdx.HasValue)
                return (EDisplayGrid)cust.DisplayGridIdx;

            // no cust, return global display grid
            return (EDisplayGrid)this.DisplayGridIdx;
        }

        bool IsOwner(string username)
        {
            return this.Owner == username;
        }

        // User can have acces right e.g. via his usergroup
        bool HasAccessRight(string username)
        {
            // The owner always has access, and a demo set grants access to everyone.
            bool isOwner = IsOwner(username);
            // owner and demo drilldown sets give access to everybody
            if (isOwner || this.IsDemo)
                return true;

            // Direct shares are matched on the user linked to each share row.
            IEnumerable<User> sharedWithUsers =
                from ud in UserDrilldownSets where ud.User.UserName == username select ud.User;
            
            // Flattens each linked user group into its member users and keeps only those with the
            // given name.
            IEnumerable<User> userFromGropus = 
                // get all user from usergroups
                from ugd in this.UsergroupDrilldownSets from u in ugd.Usergroup.Users select u into tempSelect
                where tempSelect.UserName == username select tempSelect;

            // The queries run only here. Count() > 0 is true when the user appears either through
            // a direct share or through any group.
            return (sharedWithUsers.Union(userFromGropus)).Count() > 0;
        }
    }
}
