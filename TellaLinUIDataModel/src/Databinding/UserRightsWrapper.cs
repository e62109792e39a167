using System;
using TellaLin.Dao.Users;

namespace TellaLin.UIDataModel.Databinding
{
    /// <summary>
    /// The rights of a user (TellaLin.Dao.Users.UserRights) wrapped for databinding purposes.
    /// Mainly used for RadioButton element databinding
    /// </summary>
    public class UserRightsWrapper
    {
        ///<summary>
        /// Underlying Object with user rights
        ///</summary>
        private UserRights userRights;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userRightsParameter">User rights object to be wrapped</param>
        public UserRightsWrapper(UserRights userRightsParameter)
        {
            UserRights = userRightsParameter;
        }


        /// <summary>
        /// Rights level = NO RIGHTS
        /// </summary>
        public bool HasNoRights
        {
            get { return UserRights == UserRights.NoRights; }
          }
        /// <summary>
        /// Rights level = VIEW or higher
        /// </summary>
        public bool HasTheRightToView
        {
            get { return UserRights >= UserRights.View; }
         }

        /// <summary>
        /// Rights level = EDIT or higher
        /// </summary>
        public bool HasTheRightToEdit
        {
            get { return UserRights >= UserRights.Edit; }
        }

        /// <summary>
        /// Rights level = FULLACCESS or higher
        /// </summary>
        public bool HasTheRightToFullAccess
        {
            get { return UserRights >= UserRights.FullAccess; }
        }

        /// <summary>
        /// Rights level = ADMINISTRATIVE or higher
        /// </summary>
        public bool HasTheRightToAdministrate
        {
            get { return UserRights >= UserRights.Administrative; }
        }

        /// <summary>
        /// Just the level of rights the user has got
        /// </summary>
        public UserRights UserRights
        {
            get { return userRights; }
            set { userRights = value; }
        }
        
    }
}
