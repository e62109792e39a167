/*
 * Callback shape carrying caller, version, enum resource, step and arguments.
 */
using System;

namespace TellaLin.Interfaces
{
    public delegate void UpdateInformDelegate(object caller, string version, Enum resource, int step, params string[] args);
}
