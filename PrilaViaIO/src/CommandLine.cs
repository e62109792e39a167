/*
 * Keeps a case-insensitive table of parameter names, each either a command (an Action) or an
 * argument (a setter given the text after =). ParseParameters calls setters as it meets them and
 * queues commands, then runs the commands in the order given, so /run /file=x sets the file before
 * run executes. An argument not starting with /, an unknown name or the wrong form throws
 * ArgException before any queued command runs.
 */
using System;
using System.Collections.Generic;

namespace PrilaVia.IO
{
    /// <summary>Parses "/name" commands and "/name=value" arguments; arguments are set before any command runs.</summary>
    public class CommandLine
    {
        private class Parameter : IParameter
        {
            public String HelpText { get; set; }
            public Action Command;
            public Action<String> Setter;
        }

        /// <summary>
        /// Adding a name again, in any case, replaces the earlier entry.
        /// </summary>
        private readonly Dictionary<String, IParameter> knownParameters = new Dictionary<String, IParameter>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<String, IParameter> KnownParameters
        {
            get { return knownParameters; }
        }

        public void AddCommand(String name, Action command, String helpText)
        {
            knownParameters[name] = new Parameter { HelpText = helpText, Command = command };
        }

        public void AddArgument(String name, Action<String> setter, String helpText)
        {
            knownParameters[name] = new Parameter { HelpText = helpText, Setter = setter };
        }

        public void ParseParameters(String[] args)
        {
            List<Action> commands = new List<Action>();
            foreach (String arg in args)
            {
                int split = arg.IndexOf('=');
                IParameter known = null;
                if (arg.StartsWith("/"))
                    knownParameters.TryGetValue(split < 0 ? arg.Substring(1) : arg.Substring(1, split - 1), out known);
                Parameter parameter = (Parameter)known;
                // A name without = must be a command and one with = an argument: /run=1 for a
                // command or /file for an argument is rejected, after the earlier arguments were
                // already set.
                if (parameter == null || (split < 0) != (parameter.Command != null))
                    throw new ArgException("Unknown parameter: " + arg, arg);
                if (split < 0)
                    commands.Add(parameter.Command);
                else
                    parameter.Setter(arg.Substring(split + 1));
            }
            commands.ForEach(command => command());
        }

        public virtual void ShowHelp()
        {
            foreach (IParameter parameter in knownParameters.Values)
                Console.WriteLine(parameter.HelpText);
        }
    }
}
