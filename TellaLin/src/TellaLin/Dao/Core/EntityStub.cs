/*
 * Base entity. Each instance starts with a fresh random Guid as its Id and IsNew set to true,
 * until a caller changes them.
 */
using System;

namespace TellaLin.Dao.Core
{
    [Serializable]
    public class EntityStub : IEntity
    {
        private Guid id = Guid.NewGuid();
        private bool isNew = true;

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }
    }
}
