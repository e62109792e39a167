using System;

namespace PrilaVia.IO
{
    /// <summary>A command or argument known to a CommandLine.</summary>
    public interface IParameter
    {
        String HelpText { get; }
    }
}
