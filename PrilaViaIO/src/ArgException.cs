using System;

namespace PrilaVia.IO
{
    /// <summary>Thrown by CommandLine.ParseParameters for a parameter it doesn't know.</summary>
    public class ArgException : Exception
    {
        public ArgException(String message, String argument) : base(message)
        {
            Argument = argument;
        }

        public String Argument { get; private set; }
    }
}
