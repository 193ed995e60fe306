using System;

namespace ZentaNia.Model {
    /// <summary>
    /// Признак: "фабрика проблем"
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ProblemFactoryAttribute : Attribute {
    }
}
