/*
 * Reuses the sd20051002 anonymizer unchanged, with the stylesheet still chosen from the document's
 * version.
 */
using Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20051002;

namespace Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20090803
{
    public class Anonymizer : sd20051002.Anonymizer
    {

    }
}
