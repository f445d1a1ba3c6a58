/*
 * Reuses the sd20051002 facade's parsing, anonymizing and saving. Only the supported version
 * changes, which also changes the namespace in the usage text.
 */
using System;
using Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20051002;
using Brirelio.Elm.Viewgen.Shared;
using Version = Brirelio.Elm.Viewgen.Shared.Version;

namespace Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20090803
{
    public class AnonymizerFacade : sd20051002.AnonymizerFacade
    {
        public override Version GetSupportedVersion()
        {
            return Version.VERSION_2009;
        }
    }
}
