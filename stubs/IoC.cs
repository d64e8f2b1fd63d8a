// Stand-in for the host program's framework (BRITEZA.DBY.IoC).
using System;

namespace BRITEZA.DBY.IoC
{
    /// <summary>
    /// Marks a property that the host injects by its type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DependencyAttribute : Attribute
    {
    }
}
