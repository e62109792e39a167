/*
 * Marked [Serializable] for binary serialization; its IEntity members come from EntityStub.
 */
using System;
using TellaLin.Dao.Core;

namespace PrilaVia.Data
{
    [Serializable]
    public class ValueObject : EntityStub, IValueObject
    {
    }
}
