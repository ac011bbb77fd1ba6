// Stand-in for Boo.Lang.DuckTypedAttribute: the marker UnityScript puts on members whose return is late-bound; it carries no data.
using System;

namespace Boo.Lang
{
    [AttributeUsage(AttributeTargets.All)]
    public class DuckTypedAttribute : Attribute
    {
    }
}
