namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    using System;

    /// <summary>
    /// Marks a view model property whose value is exempt from the naming rules of entity identifiers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NameRuleExemptAttribute : Attribute
    {
        /// <summary>
        /// Defaults to false, so marking a property with the attribute alone does not set this
        /// flag.
        /// </summary>
        public bool ApplyNameRuleExemption { get; set; }
    }
}
