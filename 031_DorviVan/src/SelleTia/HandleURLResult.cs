/*
 * Plain data holder with three public fields: an operation string, a Profile and a redirect
 * string.
 */
using RalveBex;
using DorraFen.EndPointVars;
using CaltaBex;
using TelroRel;

namespace SelleTia
{
    public class HandleURLResult
    {
        public string Operation;
        public Profile Profile;
        public string Redirect;
    }
}
