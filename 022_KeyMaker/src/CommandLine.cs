/*
 * Reads the process arguments into a URL and a flag for showing the UI.
 */
using DorraFen.EndPointVars;
using JalriTro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

namespace KeyMaker
{
    public class CommandLine
    {
        public const bool TestUI = false;

        public string? URL { get; private set; }
        public bool ShowUI { get; private set; }

        public CommandLine()
        {
        }

        /// <summary>
        /// Index 0 is skipped as the program path. If index 1 starts with the KeyMaker URI scheme,
        /// it becomes the URL and nothing else is read.
        /// </summary>
        public void Parse(IReadOnlyList<string> args)
        {
            if (args.Count >= 2 && args[1].StartsWith(EndPointVars.KeyMakerURIScheme))
            {
                URL = args[1];
                return;
            }

            foreach (string arg in args.Skip(1))
            {
                // Only the first '=' splits, so "-url=a=b" yields the URL "a=b". Unknown keys and
                // "-url" without a value are ignored, and a later "-url" overrides an earlier one.
                string[] pair = arg.Split('=', 2);
                (string key, string? value) = (pair.Length > 1) ? (pair[0], pair[1]) : (arg, null);
                switch (key)
                {
                    case "-url" when value != null: URL = value; break;
                    case "-showui": ShowUI = true; break;
                }
            }
        }
    }
}
